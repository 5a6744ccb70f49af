using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using ChartsNAN;
using ControlsNAN;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using global::GridCtrl;
using Gigasoft.ProEssentials.Enums;
using PdfSharp.Drawing;
using PdfSharp.Pdf; 
using System.Drawing.Drawing2D; 
using MenuControls;
using Calculator;
using ZensaVo;

namespace TortaLix
{
	public partial class CtlMainIMD : UserControl
	{
		#region Component Designer generated code

		/// <summary>
		/// Builds the layout and wires every event handler. The three trace pages share one
		/// start/stop pair, the three white-space sliders share one threshold handler, and all
		/// calculator boxes share one accept handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			GridCtrl.GLColumn glColumn1 = new GridCtrl.GLColumn();
			GridCtrl.GLColumn glColumn2 = new GridCtrl.GLColumn();
			GridCtrl.GLColumn glColumn3 = new GridCtrl.GLColumn();
			this.splitMainIMD = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.splitUpper = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.customPanel1 = new ControlsNAN.CustomPanel();
			this.splitUpperLHS = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.navWhichMode = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
			this.pageSmartImport = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.customPanel12 = new ControlsNAN.CustomPanel();
			this.label35 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.lblSmartImportEndFreqMHz = new System.Windows.Forms.Label();
			this.lblSmartImportStartFreqMHz = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.btnStartSmartImport = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnStopSmartImport = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnSmartImport = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.lblSmartImportedXmlFilename = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.pageIntermodAnalysis = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.customPanel10 = new ControlsNAN.CustomPanel();
			this.btnCreateReport_IMD = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnUseLastTrace = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtWhiteSpace_PAWS4400 = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.sliderWhiteSpace_PAWS4400 = new XComponent.SliderBar.MACTrackBar();
			this.btnRefreshScan = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnStartTrace2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.label10 = new System.Windows.Forms.Label();
			this.lblWhiteSpaceThreshold = new System.Windows.Forms.Label();
			this.btnStopTrace2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.pageSmartSet = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.customPanel9 = new ControlsNAN.CustomPanel();
			this.calcEndFreq_Smart = new Calculator.CalculatorBox();
			this.object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7 = new Calculator.ComboButton(this.components);
			this.calcStartFreq_Smart = new Calculator.CalculatorBox();
			this.object_d3f3ecd9_d895_4072_bdaa_9a891f415fec = new Calculator.ComboButton(this.components);
			this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label36 = new System.Windows.Forms.Label();
			this.btnStartSmart = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.label37 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.btnStopSmart = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label43 = new System.Windows.Forms.Label();
			this.pageSpectrumTrace = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.customPanel8 = new ControlsNAN.CustomPanel();
			this.label21 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.lblTraceImportEndFreqMHz = new System.Windows.Forms.Label();
			this.lblTraceImportStartFreqMHz = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.lblSpectrumTraceFilename = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.txtWhiteSpace_IMDA = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.sliderWhiteSpace_IMDA = new XComponent.SliderBar.MACTrackBar();
			this.btnImportTrace = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnStartTrace = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.label34 = new System.Windows.Forms.Label();
			this.btnStopTrace = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.pageValidate = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.customPanel7 = new ControlsNAN.CustomPanel();
			this.label19 = new System.Windows.Forms.Label();
			this.btnImportFrequencySetXml = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.label29 = new System.Windows.Forms.Label();
			this.lblImportedXmlFilename = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.txtCountHitsDetected = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.btnValidateFrequencySet = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.simpleLine2 = new ControlsNAN.SimpleLine();
			this.label32 = new System.Windows.Forms.Label();
			this.pageGenerate = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.customPanel5 = new ControlsNAN.CustomPanel();
			this.btnValidateProgrammatically = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.label5 = new System.Windows.Forms.Label();
			this.btnStartGenerate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.calcEndFreq_Generate = new Calculator.CalculatorBox();
			this.object_35831070_e481_42d5_a6ba_1cb7473aae8a = new Calculator.ComboButton(this.components);
			this.object_be0c3398_0c77_4078_bf0e_0894e508d09d = new Calculator.ComboButton(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.lblStartFrequency = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.calcStartFreq_Generate = new Calculator.CalculatorBox();
			this.object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf = new Calculator.ComboButton(this.components);
			this.object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce = new Calculator.ComboButton(this.components);
			this.btnStopGenerate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblEndFrequency = new System.Windows.Forms.Label();
			this.pageSmartTrace = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.customPanel11 = new ControlsNAN.CustomPanel();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblTraceImportEndFreqMHz2 = new System.Windows.Forms.Label();
			this.lblTraceImportStartFreqMHz2 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.lblSpectrumTraceFilename2 = new System.Windows.Forms.Label();
			this.label52 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtWhiteSpace_Smart = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
			this.sliderWhiteSpace_Smart = new XComponent.SliderBar.MACTrackBar();
			this.btnImportSmartTrace = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.btnStartSmartTrace = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.label11 = new System.Windows.Forms.Label();
			this.btnStopSmartTrace = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.customPanel6 = new ControlsNAN.CustomPanel();
			this.calcSignalBandwidth = new Calculator.CalculatorBox();
			this.object_f8a0463b_df8b_4f66_a500_5fc552361d3a = new Calculator.ComboButton(this.components);
			this.comboButton15 = new Calculator.ComboButton(this.components);
			this.lblKHzSignalBandwidth = new System.Windows.Forms.Label();
			this.lblSignalBandwidth2 = new System.Windows.Forms.Label();
			this.lblSignalBandwidth1 = new System.Windows.Forms.Label();
			this.simpleLine5 = new ControlsNAN.SimpleLine();
			this.lblIgnoreIntermods2 = new System.Windows.Forms.Label();
			this.lblIgnoreIntermods1 = new System.Windows.Forms.Label();
			this.lblKHzStepSize = new System.Windows.Forms.Label();
			this.chk2Tx3rdOrder = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.calcStepSize = new Calculator.CalculatorBox();
			this.btnDownArrow = new Calculator.ComboButton(this.components);
			this.object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b = new Calculator.ComboButton(this.components);
			this.comboButton13 = new Calculator.ComboButton(this.components);
			this.comboButton14 = new Calculator.ComboButton(this.components);
			this.lblStepSize = new System.Windows.Forms.Label();
			this.calcMaxSepAllFrequencies = new Calculator.CalculatorBox();
			this.object_aab1d1c7_f9db_44e2_927c_ae39dba0f430 = new Calculator.ComboButton(this.components);
			this.object_671d17a6_210c_4458_bd2f_804ee436324e = new Calculator.ComboButton(this.components);
			this.comboButton10 = new Calculator.ComboButton(this.components);
			this.comboButton11 = new Calculator.ComboButton(this.components);
			this.comboButton12 = new Calculator.ComboButton(this.components);
			this.chkMaxSepAllFrequencies = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.simpleLine1 = new ControlsNAN.SimpleLine();
			this.lblMHzAll = new System.Windows.Forms.Label();
			this.lblNearHit2Tx3rd = new System.Windows.Forms.Label();
			this.lblMHz3Tx3rd = new System.Windows.Forms.Label();
			this.calc3Tx3rdIntermods = new Calculator.CalculatorBox();
			this.object_0d68d542_aa06_493c_822d_d8552675f704 = new Calculator.ComboButton(this.components);
			this.comboButton4 = new Calculator.ComboButton(this.components);
			this.comboButton5 = new Calculator.ComboButton(this.components);
			this.lblMax3Tx3rd = new System.Windows.Forms.Label();
			this.calc2Tx3rdIntermods = new Calculator.CalculatorBox();
			this.object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf = new Calculator.ComboButton(this.components);
			this.object_ba4679e8_6234_4fc1_bd0c_fc896950ab36 = new Calculator.ComboButton(this.components);
			this.comboButton3 = new Calculator.ComboButton(this.components);
			this.chkMaxSep3TxFrequencies = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.lblMaxAll = new System.Windows.Forms.Label();
			this.lblKHz2Tx3rd = new System.Windows.Forms.Label();
			this.calcMaxSep3TxFrequencies = new Calculator.CalculatorBox();
			this.object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe = new Calculator.ComboButton(this.components);
			this.object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4 = new Calculator.ComboButton(this.components);
			this.comboButton8 = new Calculator.ComboButton(this.components);
			this.comboButton9 = new Calculator.ComboButton(this.components);
			this.lblNearHit3Tx3rd = new System.Windows.Forms.Label();
			this.lblKHz2Tx5th = new System.Windows.Forms.Label();
			this.lblNearHit2Tx5th = new System.Windows.Forms.Label();
			this.lblKHz3Tx3rd = new System.Windows.Forms.Label();
			this.chk2Tx5thOrder = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.calc2Tx5thIntermods = new Calculator.CalculatorBox();
			this.object_cbec9c45_ffac_4590_b059_7569844948ad = new Calculator.ComboButton(this.components);
			this.comboButton1 = new Calculator.ComboButton(this.components);
			this.comboButton2 = new Calculator.ComboButton(this.components);
			this.comboButton6 = new Calculator.ComboButton(this.components);
			this.chk3Tx3rdOrder = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.customPanel2 = new ControlsNAN.CustomPanel();
			this.richText = new ComponentFactory.Krypton.Toolkit.KryptonRichTextBox();
			this.splitLower = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
			this.customPanel3 = new ControlsNAN.CustomPanel();
			this.chartWhiteSpectrum = new ZensaVo.ctlIntermodTraceIW();
			this.customPanel4 = new ControlsNAN.CustomPanel();
			this.gridTransmitters = new GridCtrl.GlacialList();
			((System.ComponentModel.ISupportInitialize)(this.splitMainIMD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitMainIMD.Panel1)).BeginInit();
			this.splitMainIMD.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitMainIMD.Panel2)).BeginInit();
			this.splitMainIMD.Panel2.SuspendLayout();
			this.splitMainIMD.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitUpper)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitUpper.Panel1)).BeginInit();
			this.splitUpper.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitUpper.Panel2)).BeginInit();
			this.splitUpper.Panel2.SuspendLayout();
			this.splitUpper.SuspendLayout();
			this.customPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitUpperLHS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitUpperLHS.Panel1)).BeginInit();
			this.splitUpperLHS.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitUpperLHS.Panel2)).BeginInit();
			this.splitUpperLHS.Panel2.SuspendLayout();
			this.splitUpperLHS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.navWhichMode)).BeginInit();
			this.navWhichMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageSmartImport)).BeginInit();
			this.pageSmartImport.SuspendLayout();
			this.customPanel12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageIntermodAnalysis)).BeginInit();
			this.pageIntermodAnalysis.SuspendLayout();
			this.customPanel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageSmartSet)).BeginInit();
			this.pageSmartSet.SuspendLayout();
			this.customPanel9.SuspendLayout();
			this.calcEndFreq_Smart.SuspendLayout();
			this.calcStartFreq_Smart.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageSpectrumTrace)).BeginInit();
			this.pageSpectrumTrace.SuspendLayout();
			this.customPanel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageValidate)).BeginInit();
			this.pageValidate.SuspendLayout();
			this.customPanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageGenerate)).BeginInit();
			this.pageGenerate.SuspendLayout();
			this.customPanel5.SuspendLayout();
			this.calcEndFreq_Generate.SuspendLayout();
			this.calcStartFreq_Generate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageSmartTrace)).BeginInit();
			this.pageSmartTrace.SuspendLayout();
			this.customPanel11.SuspendLayout();
			this.customPanel6.SuspendLayout();
			this.calcSignalBandwidth.SuspendLayout();
			this.calcStepSize.SuspendLayout();
			this.calcMaxSepAllFrequencies.SuspendLayout();
			this.calc3Tx3rdIntermods.SuspendLayout();
			this.calc2Tx3rdIntermods.SuspendLayout();
			this.calcMaxSep3TxFrequencies.SuspendLayout();
			this.calc2Tx5thIntermods.SuspendLayout();
			this.customPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitLower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitLower.Panel1)).BeginInit();
			this.splitLower.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitLower.Panel2)).BeginInit();
			this.splitLower.Panel2.SuspendLayout();
			this.splitLower.SuspendLayout();
			this.customPanel3.SuspendLayout();
			this.customPanel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitMainIMD
			// 
			this.splitMainIMD.Cursor = System.Windows.Forms.Cursors.Default;
			this.splitMainIMD.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitMainIMD.Location = new System.Drawing.Point(0, 0);
			this.splitMainIMD.Name = "splitMainIMD";
			this.splitMainIMD.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitMainIMD.Panel1.Controls.Add(this.splitUpper);
			this.splitMainIMD.Panel2.Controls.Add(this.splitLower);
			this.splitMainIMD.Size = new System.Drawing.Size(1016, 726);
			this.splitMainIMD.SplitterDistance = 353;
			this.splitMainIMD.TabIndex = 121;
			// 
			// splitUpper
			// 
			this.splitUpper.Cursor = System.Windows.Forms.Cursors.Default;
			this.splitUpper.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitUpper.Location = new System.Drawing.Point(0, 0);
			this.splitUpper.Name = "splitUpper";
			this.splitUpper.Panel1.Controls.Add(this.customPanel1);
			this.splitUpper.Panel2.Controls.Add(this.customPanel2);
			this.splitUpper.Size = new System.Drawing.Size(1016, 353);
			this.splitUpper.SplitterDistance = 785;
			this.splitUpper.TabIndex = 118;
			// 
			// customPanel1
			// 
			this.customPanel1.BackColor = System.Drawing.Color.Gray;
			this.customPanel1.Controls.Add(this.splitUpperLHS);
			this.customPanel1.Curvature = 20;
			this.customPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel1.Location = new System.Drawing.Point(0, 0);
			this.customPanel1.Name = "customPanel1";
			this.customPanel1.Padding = new System.Windows.Forms.Padding(10);
			this.customPanel1.Size = new System.Drawing.Size(785, 353);
			this.customPanel1.TabIndex = 0;
			// 
			// splitUpperLHS
			// 
			this.splitUpperLHS.Cursor = System.Windows.Forms.Cursors.Default;
			this.splitUpperLHS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitUpperLHS.Location = new System.Drawing.Point(10, 10);
			this.splitUpperLHS.Name = "splitUpperLHS";
			this.splitUpperLHS.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Black;
			this.splitUpperLHS.Panel1.Controls.Add(this.navWhichMode);
			this.splitUpperLHS.Panel1.StateCommon.Color1 = System.Drawing.Color.Gray;
			this.splitUpperLHS.Panel2.Controls.Add(this.customPanel6);
			this.splitUpperLHS.Panel2.StateCommon.Color1 = System.Drawing.Color.Gray;
			this.splitUpperLHS.Size = new System.Drawing.Size(765, 333);
			this.splitUpperLHS.SplitterDistance = 311;
			this.splitUpperLHS.TabIndex = 0;
			// 
			// navWhichMode
			// 
			this.navWhichMode.AutoSize = true;
			this.navWhichMode.Bar.BarMultiline = ComponentFactory.Krypton.Navigator.BarMultiline.Multiline;
			this.navWhichMode.Bar.ItemAlignment = ComponentFactory.Krypton.Toolkit.RelativePositionAlign.Center;
			this.navWhichMode.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.SmoothEqual;
			this.navWhichMode.Bar.TabStyle = ComponentFactory.Krypton.Toolkit.TabStyle.OneNote;
			this.navWhichMode.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
			this.navWhichMode.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.navWhichMode.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.navWhichMode.Button.NextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.navWhichMode.Button.PreviousButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.navWhichMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.navWhichMode.Group.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
			this.navWhichMode.Location = new System.Drawing.Point(0, 0);
			this.navWhichMode.Name = "navWhichMode";
			this.navWhichMode.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
			this.pageSmartImport,
			this.pageIntermodAnalysis,
			this.pageSmartSet,
			this.pageSpectrumTrace,
			this.pageValidate,
			this.pageGenerate,
			this.pageSmartTrace});
			this.navWhichMode.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Black;
			this.navWhichMode.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
			this.navWhichMode.SelectedIndex = 0;
			this.navWhichMode.Size = new System.Drawing.Size(311, 333);
			this.navWhichMode.TabIndex = 0;
			this.navWhichMode.Text = "kryptonNavigator1";
			this.navWhichMode.SelectedPageChanged += new System.EventHandler(this.navWhichMode_SelectedPageChanged);
			// 
			// pageSmartImport
			// 
			this.pageSmartImport.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageSmartImport.Controls.Add(this.customPanel12);
			this.pageSmartImport.Flags = 65534;
			this.pageSmartImport.LastVisibleSet = true;
			this.pageSmartImport.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageSmartImport.Name = "pageSmartImport";
			this.pageSmartImport.Size = new System.Drawing.Size(311, 252);
			this.pageSmartImport.StateNormal.Page.Color1 = System.Drawing.Color.Gray;
			this.pageSmartImport.Text = "Smart Import";
			this.pageSmartImport.ToolTipTitle = "Page ToolTip";
			this.pageSmartImport.UniqueName = "6DF946F733C8493D10A9B981C01F1A09";
			// 
			// customPanel12
			// 
			this.customPanel12.BackColor = System.Drawing.Color.Gray;
			this.customPanel12.BorderColor = System.Drawing.Color.Gainsboro;
			this.customPanel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.customPanel12.Controls.Add(this.label35);
			this.customPanel12.Controls.Add(this.label27);
			this.customPanel12.Controls.Add(this.lblSmartImportEndFreqMHz);
			this.customPanel12.Controls.Add(this.lblSmartImportStartFreqMHz);
			this.customPanel12.Controls.Add(this.label16);
			this.customPanel12.Controls.Add(this.label17);
			this.customPanel12.Controls.Add(this.label12);
			this.customPanel12.Controls.Add(this.label14);
			this.customPanel12.Controls.Add(this.btnStartSmartImport);
			this.customPanel12.Controls.Add(this.btnStopSmartImport);
			this.customPanel12.Controls.Add(this.btnSmartImport);
			this.customPanel12.Controls.Add(this.lblSmartImportedXmlFilename);
			this.customPanel12.Controls.Add(this.label28);
			this.customPanel12.Curvature = 20;
			this.customPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel12.Location = new System.Drawing.Point(0, 0);
			this.customPanel12.Name = "customPanel12";
			this.customPanel12.Padding = new System.Windows.Forms.Padding(5);
			this.customPanel12.Size = new System.Drawing.Size(311, 252);
			this.customPanel12.TabIndex = 2;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.BackColor = System.Drawing.Color.Transparent;
			this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label35.ForeColor = System.Drawing.Color.White;
			this.label35.Location = new System.Drawing.Point(197, 163);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(29, 13);
			this.label35.TabIndex = 170;
			this.label35.Text = "MHz";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.BackColor = System.Drawing.Color.Transparent;
			this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label27.ForeColor = System.Drawing.Color.White;
			this.label27.Location = new System.Drawing.Point(197, 121);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(29, 13);
			this.label27.TabIndex = 169;
			this.label27.Text = "MHz";
			// 
			// lblSmartImportEndFreqMHz
			// 
			this.lblSmartImportEndFreqMHz.BackColor = System.Drawing.Color.Transparent;
			this.lblSmartImportEndFreqMHz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSmartImportEndFreqMHz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSmartImportEndFreqMHz.ForeColor = System.Drawing.Color.White;
			this.lblSmartImportEndFreqMHz.Location = new System.Drawing.Point(121, 162);
			this.lblSmartImportEndFreqMHz.Name = "lblSmartImportEndFreqMHz";
			this.lblSmartImportEndFreqMHz.Size = new System.Drawing.Size(69, 15);
			this.lblSmartImportEndFreqMHz.TabIndex = 168;
			this.lblSmartImportEndFreqMHz.Text = "                    ";
			// 
			// lblSmartImportStartFreqMHz
			// 
			this.lblSmartImportStartFreqMHz.BackColor = System.Drawing.Color.Transparent;
			this.lblSmartImportStartFreqMHz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSmartImportStartFreqMHz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSmartImportStartFreqMHz.ForeColor = System.Drawing.Color.White;
			this.lblSmartImportStartFreqMHz.Location = new System.Drawing.Point(121, 120);
			this.lblSmartImportStartFreqMHz.Name = "lblSmartImportStartFreqMHz";
			this.lblSmartImportStartFreqMHz.Size = new System.Drawing.Size(69, 15);
			this.lblSmartImportStartFreqMHz.TabIndex = 167;
			this.lblSmartImportStartFreqMHz.Text = "                    ";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label16.ForeColor = System.Drawing.Color.White;
			this.label16.Location = new System.Drawing.Point(51, 165);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(60, 13);
			this.label16.TabIndex = 166;
			this.label16.Text = "Frequency:";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label17.ForeColor = System.Drawing.Color.White;
			this.label17.Location = new System.Drawing.Point(51, 151);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(26, 13);
			this.label17.TabIndex = 165;
			this.label17.Text = "End";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.White;
			this.label12.Location = new System.Drawing.Point(51, 122);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(60, 13);
			this.label12.TabIndex = 164;
			this.label12.Text = "Frequency:";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label14.ForeColor = System.Drawing.Color.White;
			this.label14.Location = new System.Drawing.Point(51, 107);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(29, 13);
			this.label14.TabIndex = 163;
			this.label14.Text = "Start";
			// 
			// btnStartSmartImport
			// 
			this.btnStartSmartImport.Location = new System.Drawing.Point(45, 219);
			this.btnStartSmartImport.Name = "btnStartSmartImport";
			this.btnStartSmartImport.Size = new System.Drawing.Size(90, 25);
			this.btnStartSmartImport.TabIndex = 156;
			this.btnStartSmartImport.Values.Text = "Start";
			this.btnStartSmartImport.Click += new System.EventHandler(this.btnStartSmartImport_Click);
			// 
			// btnStopSmartImport
			// 
			this.btnStopSmartImport.Location = new System.Drawing.Point(178, 219);
			this.btnStopSmartImport.Name = "btnStopSmartImport";
			this.btnStopSmartImport.Size = new System.Drawing.Size(90, 25);
			this.btnStopSmartImport.TabIndex = 157;
			this.btnStopSmartImport.Values.Text = "Stop";
			this.btnStopSmartImport.Click += new System.EventHandler(this.btnStopSmartImport_Click);
			// 
			// btnSmartImport
			// 
			this.btnSmartImport.Location = new System.Drawing.Point(91, 29);
			this.btnSmartImport.Name = "btnSmartImport";
			this.btnSmartImport.Size = new System.Drawing.Size(130, 25);
			this.btnSmartImport.TabIndex = 16;
			this.btnSmartImport.Values.Text = "Import Frequency Set";
			this.btnSmartImport.Click += new System.EventHandler(this.btnSmartImport_Click);
			// 
			// lblSmartImportedXmlFilename
			// 
			this.lblSmartImportedXmlFilename.BackColor = System.Drawing.Color.Transparent;
			this.lblSmartImportedXmlFilename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSmartImportedXmlFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSmartImportedXmlFilename.ForeColor = System.Drawing.Color.White;
			this.lblSmartImportedXmlFilename.Location = new System.Drawing.Point(81, 71);
			this.lblSmartImportedXmlFilename.Name = "lblSmartImportedXmlFilename";
			this.lblSmartImportedXmlFilename.Size = new System.Drawing.Size(194, 15);
			this.lblSmartImportedXmlFilename.TabIndex = 155;
			this.lblSmartImportedXmlFilename.Text = "                                                   ";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.BackColor = System.Drawing.Color.Transparent;
			this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label28.ForeColor = System.Drawing.Color.White;
			this.label28.Location = new System.Drawing.Point(50, 72);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(26, 13);
			this.label28.TabIndex = 154;
			this.label28.Text = "File:";
			// 
			// pageIntermodAnalysis
			// 
			this.pageIntermodAnalysis.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageIntermodAnalysis.Controls.Add(this.customPanel10);
			this.pageIntermodAnalysis.Flags = 65534;
			this.pageIntermodAnalysis.LastVisibleSet = true;
			this.pageIntermodAnalysis.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageIntermodAnalysis.Name = "pageIntermodAnalysis";
			this.pageIntermodAnalysis.Size = new System.Drawing.Size(311, 252);
			this.pageIntermodAnalysis.StateNormal.Page.Color1 = System.Drawing.Color.Gray;
			this.pageIntermodAnalysis.Text = "IMD Analysis";
			this.pageIntermodAnalysis.ToolTipTitle = "Page ToolTip";
			this.pageIntermodAnalysis.UniqueName = "E193438E9DF342FBF7A74B2C4AC408E1";
			// 
			// customPanel10
			// 
			this.customPanel10.BackColor = System.Drawing.Color.Gray;
			this.customPanel10.BorderColor = System.Drawing.Color.Gainsboro;
			this.customPanel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.customPanel10.Controls.Add(this.btnCreateReport_IMD);
			this.customPanel10.Controls.Add(this.btnUseLastTrace);
			this.customPanel10.Controls.Add(this.label1);
			this.customPanel10.Controls.Add(this.label3);
			this.customPanel10.Controls.Add(this.txtWhiteSpace_PAWS4400);
			this.customPanel10.Controls.Add(this.sliderWhiteSpace_PAWS4400);
			this.customPanel10.Controls.Add(this.btnRefreshScan);
			this.customPanel10.Controls.Add(this.btnStartTrace2);
			this.customPanel10.Controls.Add(this.label10);
			this.customPanel10.Controls.Add(this.lblWhiteSpaceThreshold);
			this.customPanel10.Controls.Add(this.btnStopTrace2);
			this.customPanel10.Curvature = 20;
			this.customPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel10.Location = new System.Drawing.Point(0, 0);
			this.customPanel10.Name = "customPanel10";
			this.customPanel10.Padding = new System.Windows.Forms.Padding(5);
			this.customPanel10.Size = new System.Drawing.Size(311, 252);
			this.customPanel10.TabIndex = 2;
			// 
			// btnCreateReport_IMD
			// 
			this.btnCreateReport_IMD.Location = new System.Drawing.Point(101, 228);
			this.btnCreateReport_IMD.Name = "btnCreateReport_IMD";
			this.btnCreateReport_IMD.Size = new System.Drawing.Size(90, 25);
			this.btnCreateReport_IMD.TabIndex = 163;
			this.btnCreateReport_IMD.Values.Text = "Create Report";
			this.btnCreateReport_IMD.Click += new System.EventHandler(this.btnCreateReport_Click);
			// 
			// btnUseLastTrace
			// 
			this.btnUseLastTrace.Location = new System.Drawing.Point(169, 64);
			this.btnUseLastTrace.Name = "btnUseLastTrace";
			this.btnUseLastTrace.Size = new System.Drawing.Size(90, 25);
			this.btnUseLastTrace.TabIndex = 162;
			this.btnUseLastTrace.Values.Text = "Last Trace";
			this.btnUseLastTrace.Click += new System.EventHandler(this.btnUseLastTrace_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(262, 153);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(28, 13);
			this.label1.TabIndex = 160;
			this.label1.Text = "dBm";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(22, 12);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(265, 16);
			this.label3.TabIndex = 143;
			this.label3.Text = "NOTE: Intermodulation analysis is disabled";
			// 
			// txtWhiteSpace_PAWS4400
			// 
			this.txtWhiteSpace_PAWS4400.Location = new System.Drawing.Point(215, 145);
			this.txtWhiteSpace_PAWS4400.Name = "txtWhiteSpace_PAWS4400";
			this.txtWhiteSpace_PAWS4400.ReadOnly = true;
			this.txtWhiteSpace_PAWS4400.Size = new System.Drawing.Size(38, 24);
			this.txtWhiteSpace_PAWS4400.StateCommon.Back.Color1 = System.Drawing.Color.LightGray;
			this.txtWhiteSpace_PAWS4400.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
			this.txtWhiteSpace_PAWS4400.StateCommon.Border.Rounding = 5;
			this.txtWhiteSpace_PAWS4400.TabIndex = 159;
			this.txtWhiteSpace_PAWS4400.TabStop = false;
			this.txtWhiteSpace_PAWS4400.Text = "-85";
			// 
			// sliderWhiteSpace_PAWS4400
			// 
			this.sliderWhiteSpace_PAWS4400.BackColor = System.Drawing.Color.Transparent;
			this.sliderWhiteSpace_PAWS4400.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.sliderWhiteSpace_PAWS4400.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sliderWhiteSpace_PAWS4400.ForeColor = System.Drawing.Color.White;
			this.sliderWhiteSpace_PAWS4400.IndentHeight = 6;
			this.sliderWhiteSpace_PAWS4400.Location = new System.Drawing.Point(18, 118);
			this.sliderWhiteSpace_PAWS4400.Maximum = -30;
			this.sliderWhiteSpace_PAWS4400.Minimum = -118;
			this.sliderWhiteSpace_PAWS4400.Name = "sliderWhiteSpace_PAWS4400";
			this.sliderWhiteSpace_PAWS4400.Size = new System.Drawing.Size(192, 60);
			this.sliderWhiteSpace_PAWS4400.TabIndex = 19;
			this.sliderWhiteSpace_PAWS4400.TextTickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.sliderWhiteSpace_PAWS4400.TickColor = System.Drawing.Color.Black;
			this.sliderWhiteSpace_PAWS4400.TickFrequency = 20;
			this.sliderWhiteSpace_PAWS4400.TickHeight = 4;
			this.sliderWhiteSpace_PAWS4400.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.sliderWhiteSpace_PAWS4400.TrackerColor = System.Drawing.Color.DarkGreen;
			this.sliderWhiteSpace_PAWS4400.TrackerSize = new System.Drawing.Size(10, 30);
			this.sliderWhiteSpace_PAWS4400.TrackLineColor = System.Drawing.Color.DarkGray;
			this.sliderWhiteSpace_PAWS4400.TrackLineHeight = 10;
			this.sliderWhiteSpace_PAWS4400.Value = -85;
			this.sliderWhiteSpace_PAWS4400.ValueChanged += new XComponent.SliderBar.ValueChangedHandler(this.sliderWhiteSpaceThreshold_ValueChanged);
			// 
			// btnRefreshScan
			// 
			this.btnRefreshScan.Location = new System.Drawing.Point(36, 64);
			this.btnRefreshScan.Name = "btnRefreshScan";
			this.btnRefreshScan.Size = new System.Drawing.Size(90, 25);
			this.btnRefreshScan.TabIndex = 18;
			this.btnRefreshScan.Values.Text = "Refresh Scan";
			this.btnRefreshScan.Click += new System.EventHandler(this.btnRefreshScan_Click);
			// 
			// btnStartTrace2
			// 
			this.btnStartTrace2.Location = new System.Drawing.Point(36, 185);
			this.btnStartTrace2.Name = "btnStartTrace2";
			this.btnStartTrace2.Size = new System.Drawing.Size(90, 25);
			this.btnStartTrace2.TabIndex = 20;
			this.btnStartTrace2.Values.Text = "Start";
			this.btnStartTrace2.Click += new System.EventHandler(this.btnStartTrace_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label10.ForeColor = System.Drawing.Color.White;
			this.label10.Location = new System.Drawing.Point(22, 35);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(169, 16);
			this.label10.TabIndex = 144;
			this.label10.Text = "until scanning has stopped.";
			// 
			// lblWhiteSpaceThreshold
			// 
			this.lblWhiteSpaceThreshold.AutoSize = true;
			this.lblWhiteSpaceThreshold.BackColor = System.Drawing.Color.Transparent;
			this.lblWhiteSpaceThreshold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWhiteSpaceThreshold.ForeColor = System.Drawing.Color.White;
			this.lblWhiteSpaceThreshold.Location = new System.Drawing.Point(23, 101);
			this.lblWhiteSpaceThreshold.Name = "lblWhiteSpaceThreshold";
			this.lblWhiteSpaceThreshold.Size = new System.Drawing.Size(152, 13);
			this.lblWhiteSpaceThreshold.TabIndex = 156;
			this.lblWhiteSpaceThreshold.Text = "White Space Threshold (dBm):";
			// 
			// btnStopTrace2
			// 
			this.btnStopTrace2.Location = new System.Drawing.Point(169, 185);
			this.btnStopTrace2.Name = "btnStopTrace2";
			this.btnStopTrace2.Size = new System.Drawing.Size(90, 25);
			this.btnStopTrace2.TabIndex = 21;
			this.btnStopTrace2.Values.Text = "Stop";
			this.btnStopTrace2.Click += new System.EventHandler(this.btnStopTrace_Click);
			// 
			// pageSmartSet
			// 
			this.pageSmartSet.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageSmartSet.Controls.Add(this.customPanel9);
			this.pageSmartSet.Flags = 65534;
			this.pageSmartSet.LastVisibleSet = true;
			this.pageSmartSet.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageSmartSet.Name = "pageSmartSet";
			this.pageSmartSet.Size = new System.Drawing.Size(311, 252);
			this.pageSmartSet.StateNormal.Page.Color1 = System.Drawing.Color.Gray;
			this.pageSmartSet.Text = "Smart Set";
			this.pageSmartSet.ToolTipTitle = "Page ToolTip";
			this.pageSmartSet.UniqueName = "B54407F309B1463640951E53DDFD07FF";
			// 
			// customPanel9
			// 
			this.customPanel9.BackColor = System.Drawing.Color.Gray;
			this.customPanel9.BorderColor = System.Drawing.Color.Gainsboro;
			this.customPanel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.customPanel9.Controls.Add(this.calcEndFreq_Smart);
			this.customPanel9.Controls.Add(this.calcStartFreq_Smart);
			this.customPanel9.Controls.Add(this.kryptonLabel7);
			this.customPanel9.Controls.Add(this.label36);
			this.customPanel9.Controls.Add(this.btnStartSmart);
			this.customPanel9.Controls.Add(this.label37);
			this.customPanel9.Controls.Add(this.label39);
			this.customPanel9.Controls.Add(this.label41);
			this.customPanel9.Controls.Add(this.label42);
			this.customPanel9.Controls.Add(this.btnStopSmart);
			this.customPanel9.Controls.Add(this.kryptonLabel9);
			this.customPanel9.Controls.Add(this.label43);
			this.customPanel9.Curvature = 20;
			this.customPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel9.Location = new System.Drawing.Point(0, 0);
			this.customPanel9.Name = "customPanel9";
			this.customPanel9.Padding = new System.Windows.Forms.Padding(5);
			this.customPanel9.Size = new System.Drawing.Size(311, 252);
			this.customPanel9.TabIndex = 1;
			// 
			// calcEndFreq_Smart
			// 
			this.calcEndFreq_Smart.Controls.Add(this.object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7);
			this.calcEndFreq_Smart.Location = new System.Drawing.Point(99, 147);
			this.calcEndFreq_Smart.Name = "calcEndFreq_Smart";
			this.calcEndFreq_Smart.OurPreviousValue = 0D;
			this.calcEndFreq_Smart.Size = new System.Drawing.Size(100, 20);
			this.calcEndFreq_Smart.TabIndex = 166;
			this.calcEndFreq_Smart.Value = 700D;
			this.calcEndFreq_Smart.AcceptOccured += new Calculator.CalculatorBox.AcceptEvent(this.calcXXXXX_AcceptOccured);
			// 
			// object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7
			// 
			this.object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7.Location = new System.Drawing.Point(80, 0);
			this.object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7.Name = "object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7";
			this.object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7.Size = new System.Drawing.Size(20, 20);
			this.object_fffb34db_ba2a_47f6_90e0_bf9c3c736db7.TabIndex = 1;
			// 
			// calcStartFreq_Smart
			// 
			this.calcStartFreq_Smart.Controls.Add(this.object_d3f3ecd9_d895_4072_bdaa_9a891f415fec);
			this.calcStartFreq_Smart.Location = new System.Drawing.Point(99, 94);
			this.calcStartFreq_Smart.Name = "calcStartFreq_Smart";
			this.calcStartFreq_Smart.OurPreviousValue = 0D;
			this.calcStartFreq_Smart.Size = new System.Drawing.Size(100, 20);
			this.calcStartFreq_Smart.TabIndex = 165;
			this.calcStartFreq_Smart.Value = 470D;
			this.calcStartFreq_Smart.AcceptOccured += new Calculator.CalculatorBox.AcceptEvent(this.calcXXXXX_AcceptOccured);
			// 
			// object_d3f3ecd9_d895_4072_bdaa_9a891f415fec
			// 
			this.object_d3f3ecd9_d895_4072_bdaa_9a891f415fec.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_d3f3ecd9_d895_4072_bdaa_9a891f415fec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_d3f3ecd9_d895_4072_bdaa_9a891f415fec.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_d3f3ecd9_d895_4072_bdaa_9a891f415fec.Location = new System.Drawing.Point(80, 0);
			this.object_d3f3ecd9_d895_4072_bdaa_9a891f415fec.Name = "object_d3f3ecd9_d895_4072_bdaa_9a891f415fec";
			this.object_d3f3ecd9_d895_4072_bdaa_9a891f415fec.Size = new System.Drawing.Size(20, 20);
			this.object_d3f3ecd9_d895_4072_bdaa_9a891f415fec.TabIndex = 1;
			// 
			// kryptonLabel7
			// 
			this.kryptonLabel7.Location = new System.Drawing.Point(22, 24);
			this.kryptonLabel7.Name = "kryptonLabel7";
			this.kryptonLabel7.Size = new System.Drawing.Size(260, 20);
			this.kryptonLabel7.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel7.TabIndex = 157;
			this.kryptonLabel7.Values.Text = "These parameters control the range (i.e. span)";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.BackColor = System.Drawing.Color.Transparent;
			this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label36.ForeColor = System.Drawing.Color.White;
			this.label36.Location = new System.Drawing.Point(25, 156);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(60, 13);
			this.label36.TabIndex = 163;
			this.label36.Text = "Frequency:";
			// 
			// btnStartSmart
			// 
			this.btnStartSmart.Location = new System.Drawing.Point(48, 219);
			this.btnStartSmart.Name = "btnStartSmart";
			this.btnStartSmart.Size = new System.Drawing.Size(90, 25);
			this.btnStartSmart.TabIndex = 150;
			this.btnStartSmart.Values.Text = "Start";
			this.btnStartSmart.Click += new System.EventHandler(this.btnStartSmart_Click);
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.BackColor = System.Drawing.Color.Transparent;
			this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label37.ForeColor = System.Drawing.Color.White;
			this.label37.Location = new System.Drawing.Point(25, 104);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(60, 13);
			this.label37.TabIndex = 162;
			this.label37.Text = "Frequency:";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.BackColor = System.Drawing.Color.Transparent;
			this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label39.ForeColor = System.Drawing.Color.White;
			this.label39.Location = new System.Drawing.Point(25, 89);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(29, 13);
			this.label39.TabIndex = 148;
			this.label39.Text = "Start";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.BackColor = System.Drawing.Color.Transparent;
			this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label41.ForeColor = System.Drawing.Color.White;
			this.label41.Location = new System.Drawing.Point(208, 98);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(29, 13);
			this.label41.TabIndex = 152;
			this.label41.Text = "MHz";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.BackColor = System.Drawing.Color.Transparent;
			this.label42.ForeColor = System.Drawing.Color.White;
			this.label42.Location = new System.Drawing.Point(208, 150);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(29, 13);
			this.label42.TabIndex = 153;
			this.label42.Text = "MHz";
			// 
			// btnStopSmart
			// 
			this.btnStopSmart.Location = new System.Drawing.Point(169, 219);
			this.btnStopSmart.Name = "btnStopSmart";
			this.btnStopSmart.Size = new System.Drawing.Size(90, 25);
			this.btnStopSmart.TabIndex = 151;
			this.btnStopSmart.Values.Text = "Stop";
			this.btnStopSmart.Click += new System.EventHandler(this.btnStopSmart_Click);
			// 
			// kryptonLabel9
			// 
			this.kryptonLabel9.Location = new System.Drawing.Point(22, 49);
			this.kryptonLabel9.Name = "kryptonLabel9";
			this.kryptonLabel9.Size = new System.Drawing.Size(218, 20);
			this.kryptonLabel9.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel9.TabIndex = 158;
			this.kryptonLabel9.Values.Text = "of the frequency set that is generated.";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.BackColor = System.Drawing.Color.Transparent;
			this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label43.ForeColor = System.Drawing.Color.White;
			this.label43.Location = new System.Drawing.Point(25, 142);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(26, 13);
			this.label43.TabIndex = 149;
			this.label43.Text = "End";
			// 
			// pageSpectrumTrace
			// 
			this.pageSpectrumTrace.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageSpectrumTrace.Controls.Add(this.customPanel8);
			this.pageSpectrumTrace.Flags = 65534;
			this.pageSpectrumTrace.LastVisibleSet = true;
			this.pageSpectrumTrace.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageSpectrumTrace.Name = "pageSpectrumTrace";
			this.pageSpectrumTrace.Size = new System.Drawing.Size(311, 252);
			this.pageSpectrumTrace.StateNormal.Page.Color1 = System.Drawing.Color.Gray;
			this.pageSpectrumTrace.Text = "Spectrum Trace";
			this.pageSpectrumTrace.ToolTipTitle = "Page ToolTip";
			this.pageSpectrumTrace.UniqueName = "ECC2F7F656444ADA408E9C045B364B02";
			// 
			// customPanel8
			// 
			this.customPanel8.BackColor = System.Drawing.Color.Gray;
			this.customPanel8.BorderColor = System.Drawing.Color.Gainsboro;
			this.customPanel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.customPanel8.Controls.Add(this.label21);
			this.customPanel8.Controls.Add(this.label25);
			this.customPanel8.Controls.Add(this.lblTraceImportEndFreqMHz);
			this.customPanel8.Controls.Add(this.lblTraceImportStartFreqMHz);
			this.customPanel8.Controls.Add(this.label38);
			this.customPanel8.Controls.Add(this.label44);
			this.customPanel8.Controls.Add(this.lblSpectrumTraceFilename);
			this.customPanel8.Controls.Add(this.label47);
			this.customPanel8.Controls.Add(this.label31);
			this.customPanel8.Controls.Add(this.txtWhiteSpace_IMDA);
			this.customPanel8.Controls.Add(this.sliderWhiteSpace_IMDA);
			this.customPanel8.Controls.Add(this.btnImportTrace);
			this.customPanel8.Controls.Add(this.btnStartTrace);
			this.customPanel8.Controls.Add(this.label34);
			this.customPanel8.Controls.Add(this.btnStopTrace);
			this.customPanel8.Curvature = 20;
			this.customPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel8.Location = new System.Drawing.Point(0, 0);
			this.customPanel8.Name = "customPanel8";
			this.customPanel8.Padding = new System.Windows.Forms.Padding(5);
			this.customPanel8.Size = new System.Drawing.Size(311, 252);
			this.customPanel8.TabIndex = 1;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label21.ForeColor = System.Drawing.Color.White;
			this.label21.Location = new System.Drawing.Point(198, 108);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(29, 13);
			this.label21.TabIndex = 180;
			this.label21.Text = "MHz";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label25.ForeColor = System.Drawing.Color.White;
			this.label25.Location = new System.Drawing.Point(198, 85);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(29, 13);
			this.label25.TabIndex = 179;
			this.label25.Text = "MHz";
			// 
			// lblTraceImportEndFreqMHz
			// 
			this.lblTraceImportEndFreqMHz.BackColor = System.Drawing.Color.Transparent;
			this.lblTraceImportEndFreqMHz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTraceImportEndFreqMHz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTraceImportEndFreqMHz.ForeColor = System.Drawing.Color.White;
			this.lblTraceImportEndFreqMHz.Location = new System.Drawing.Point(122, 107);
			this.lblTraceImportEndFreqMHz.Name = "lblTraceImportEndFreqMHz";
			this.lblTraceImportEndFreqMHz.Size = new System.Drawing.Size(69, 15);
			this.lblTraceImportEndFreqMHz.TabIndex = 178;
			this.lblTraceImportEndFreqMHz.Text = "                    ";
			// 
			// lblTraceImportStartFreqMHz
			// 
			this.lblTraceImportStartFreqMHz.BackColor = System.Drawing.Color.Transparent;
			this.lblTraceImportStartFreqMHz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTraceImportStartFreqMHz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTraceImportStartFreqMHz.ForeColor = System.Drawing.Color.White;
			this.lblTraceImportStartFreqMHz.Location = new System.Drawing.Point(122, 82);
			this.lblTraceImportStartFreqMHz.Name = "lblTraceImportStartFreqMHz";
			this.lblTraceImportStartFreqMHz.Size = new System.Drawing.Size(69, 15);
			this.lblTraceImportStartFreqMHz.TabIndex = 177;
			this.lblTraceImportStartFreqMHz.Text = "                    ";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.BackColor = System.Drawing.Color.Transparent;
			this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label38.ForeColor = System.Drawing.Color.White;
			this.label38.Location = new System.Drawing.Point(29, 106);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(82, 13);
			this.label38.TabIndex = 176;
			this.label38.Text = "End Frequency:";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.BackColor = System.Drawing.Color.Transparent;
			this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label44.ForeColor = System.Drawing.Color.White;
			this.label44.Location = new System.Drawing.Point(29, 81);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(85, 13);
			this.label44.TabIndex = 174;
			this.label44.Text = "Start Frequency:";
			// 
			// lblSpectrumTraceFilename
			// 
			this.lblSpectrumTraceFilename.BackColor = System.Drawing.Color.Transparent;
			this.lblSpectrumTraceFilename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSpectrumTraceFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSpectrumTraceFilename.ForeColor = System.Drawing.Color.White;
			this.lblSpectrumTraceFilename.Location = new System.Drawing.Point(63, 55);
			this.lblSpectrumTraceFilename.Name = "lblSpectrumTraceFilename";
			this.lblSpectrumTraceFilename.Size = new System.Drawing.Size(221, 15);
			this.lblSpectrumTraceFilename.TabIndex = 172;
			this.lblSpectrumTraceFilename.Text = "                                                   ";
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.BackColor = System.Drawing.Color.Transparent;
			this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label47.ForeColor = System.Drawing.Color.White;
			this.label47.Location = new System.Drawing.Point(29, 56);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(26, 13);
			this.label47.TabIndex = 171;
			this.label47.Text = "File:";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.BackColor = System.Drawing.Color.Transparent;
			this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label31.ForeColor = System.Drawing.Color.White;
			this.label31.Location = new System.Drawing.Point(266, 192);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(28, 13);
			this.label31.TabIndex = 160;
			this.label31.Text = "dBm";
			// 
			// txtWhiteSpace_IMDA
			// 
			this.txtWhiteSpace_IMDA.Location = new System.Drawing.Point(221, 181);
			this.txtWhiteSpace_IMDA.Name = "txtWhiteSpace_IMDA";
			this.txtWhiteSpace_IMDA.ReadOnly = true;
			this.txtWhiteSpace_IMDA.Size = new System.Drawing.Size(38, 24);
			this.txtWhiteSpace_IMDA.StateCommon.Back.Color1 = System.Drawing.Color.LightGray;
			this.txtWhiteSpace_IMDA.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
			this.txtWhiteSpace_IMDA.StateCommon.Border.Rounding = 5;
			this.txtWhiteSpace_IMDA.TabIndex = 159;
			this.txtWhiteSpace_IMDA.TabStop = false;
			this.txtWhiteSpace_IMDA.Text = "-85";
			// 
			// sliderWhiteSpace_IMDA
			// 
			this.sliderWhiteSpace_IMDA.BackColor = System.Drawing.Color.Transparent;
			this.sliderWhiteSpace_IMDA.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.sliderWhiteSpace_IMDA.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sliderWhiteSpace_IMDA.ForeColor = System.Drawing.Color.White;
			this.sliderWhiteSpace_IMDA.IndentHeight = 6;
			this.sliderWhiteSpace_IMDA.Location = new System.Drawing.Point(24, 154);
			this.sliderWhiteSpace_IMDA.Maximum = -30;
			this.sliderWhiteSpace_IMDA.Minimum = -118;
			this.sliderWhiteSpace_IMDA.Name = "sliderWhiteSpace_IMDA";
			this.sliderWhiteSpace_IMDA.Size = new System.Drawing.Size(192, 60);
			this.sliderWhiteSpace_IMDA.TabIndex = 19;
			this.sliderWhiteSpace_IMDA.TextTickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.sliderWhiteSpace_IMDA.TickColor = System.Drawing.Color.Black;
			this.sliderWhiteSpace_IMDA.TickFrequency = 20;
			this.sliderWhiteSpace_IMDA.TickHeight = 4;
			this.sliderWhiteSpace_IMDA.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.sliderWhiteSpace_IMDA.TrackerColor = System.Drawing.Color.DarkGreen;
			this.sliderWhiteSpace_IMDA.TrackerSize = new System.Drawing.Size(10, 30);
			this.sliderWhiteSpace_IMDA.TrackLineColor = System.Drawing.Color.DarkGray;
			this.sliderWhiteSpace_IMDA.TrackLineHeight = 10;
			this.sliderWhiteSpace_IMDA.Value = -85;
			this.sliderWhiteSpace_IMDA.ValueChanged += new XComponent.SliderBar.ValueChangedHandler(this.sliderWhiteSpaceThreshold_ValueChanged);
			// 
			// btnImportTrace
			// 
			this.btnImportTrace.Location = new System.Drawing.Point(102, 16);
			this.btnImportTrace.Name = "btnImportTrace";
			this.btnImportTrace.Size = new System.Drawing.Size(108, 25);
			this.btnImportTrace.TabIndex = 18;
			this.btnImportTrace.Values.Text = "Import Trace";
			this.btnImportTrace.Click += new System.EventHandler(this.btnImportSpectrumTrace_Click);
			// 
			// btnStartTrace
			// 
			this.btnStartTrace.Location = new System.Drawing.Point(34, 228);
			this.btnStartTrace.Name = "btnStartTrace";
			this.btnStartTrace.Size = new System.Drawing.Size(90, 25);
			this.btnStartTrace.TabIndex = 20;
			this.btnStartTrace.Values.Text = "Start";
			this.btnStartTrace.Click += new System.EventHandler(this.btnStartTrace_Click);
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.BackColor = System.Drawing.Color.Transparent;
			this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label34.ForeColor = System.Drawing.Color.White;
			this.label34.Location = new System.Drawing.Point(29, 137);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(152, 13);
			this.label34.TabIndex = 156;
			this.label34.Text = "White Space Threshold (dBm):";
			// 
			// btnStopTrace
			// 
			this.btnStopTrace.Location = new System.Drawing.Point(167, 228);
			this.btnStopTrace.Name = "btnStopTrace";
			this.btnStopTrace.Size = new System.Drawing.Size(90, 25);
			this.btnStopTrace.TabIndex = 21;
			this.btnStopTrace.Values.Text = "Stop";
			this.btnStopTrace.Click += new System.EventHandler(this.btnStopTrace_Click);
			// 
			// pageValidate
			// 
			this.pageValidate.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageValidate.Controls.Add(this.customPanel7);
			this.pageValidate.Flags = 65534;
			this.pageValidate.LastVisibleSet = true;
			this.pageValidate.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageValidate.Name = "pageValidate";
			this.pageValidate.Size = new System.Drawing.Size(312, 256);
			this.pageValidate.StateNormal.Page.Color1 = System.Drawing.Color.Gray;
			this.pageValidate.Text = "Validate Set";
			this.pageValidate.ToolTipTitle = "Page ToolTip";
			this.pageValidate.UniqueName = "83DDBC2E4D0D4A5CB897FCA2B32FDD35";
			// 
			// customPanel7
			// 
			this.customPanel7.BackColor = System.Drawing.Color.Gray;
			this.customPanel7.BorderColor = System.Drawing.Color.Gainsboro;
			this.customPanel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.customPanel7.Controls.Add(this.label19);
			this.customPanel7.Controls.Add(this.btnImportFrequencySetXml);
			this.customPanel7.Controls.Add(this.label29);
			this.customPanel7.Controls.Add(this.lblImportedXmlFilename);
			this.customPanel7.Controls.Add(this.label24);
			this.customPanel7.Controls.Add(this.label20);
			this.customPanel7.Controls.Add(this.txtCountHitsDetected);
			this.customPanel7.Controls.Add(this.label18);
			this.customPanel7.Controls.Add(this.label15);
			this.customPanel7.Controls.Add(this.label13);
			this.customPanel7.Controls.Add(this.label33);
			this.customPanel7.Controls.Add(this.btnValidateFrequencySet);
			this.customPanel7.Controls.Add(this.simpleLine2);
			this.customPanel7.Controls.Add(this.label32);
			this.customPanel7.Curvature = 20;
			this.customPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel7.Location = new System.Drawing.Point(0, 0);
			this.customPanel7.Name = "customPanel7";
			this.customPanel7.Padding = new System.Windows.Forms.Padding(5);
			this.customPanel7.Size = new System.Drawing.Size(312, 256);
			this.customPanel7.TabIndex = 1;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label19.ForeColor = System.Drawing.Color.White;
			this.label19.Location = new System.Drawing.Point(50, 253);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(126, 13);
			this.label19.TabIndex = 156;
			this.label19.Text = "other members of the set.";
			// 
			// btnImportFrequencySetXml
			// 
			this.btnImportFrequencySetXml.Location = new System.Drawing.Point(24, 14);
			this.btnImportFrequencySetXml.Name = "btnImportFrequencySetXml";
			this.btnImportFrequencySetXml.Size = new System.Drawing.Size(130, 25);
			this.btnImportFrequencySetXml.TabIndex = 16;
			this.btnImportFrequencySetXml.Values.Text = "Import Frequency Set";
			this.btnImportFrequencySetXml.Click += new System.EventHandler(this.btnImportFrequencySetPAWS4400Xml_Click);
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.BackColor = System.Drawing.Color.Transparent;
			this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label29.ForeColor = System.Drawing.Color.White;
			this.label29.Location = new System.Drawing.Point(130, 103);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(159, 13);
			this.label29.TabIndex = 148;
			this.label29.Text = "NOTE: You can experiment with";
			// 
			// lblImportedXmlFilename
			// 
			this.lblImportedXmlFilename.AutoSize = true;
			this.lblImportedXmlFilename.BackColor = System.Drawing.Color.Transparent;
			this.lblImportedXmlFilename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblImportedXmlFilename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblImportedXmlFilename.ForeColor = System.Drawing.Color.White;
			this.lblImportedXmlFilename.Location = new System.Drawing.Point(62, 57);
			this.lblImportedXmlFilename.Name = "lblImportedXmlFilename";
			this.lblImportedXmlFilename.Size = new System.Drawing.Size(162, 15);
			this.lblImportedXmlFilename.TabIndex = 155;
			this.lblImportedXmlFilename.Text = "                                                   ";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.BackColor = System.Drawing.Color.Transparent;
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label24.ForeColor = System.Drawing.Color.White;
			this.label24.Location = new System.Drawing.Point(169, 122);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(117, 13);
			this.label24.TabIndex = 149;
			this.label24.Text = "the settings to the right.";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label20.ForeColor = System.Drawing.Color.White;
			this.label20.Location = new System.Drawing.Point(16, 200);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(251, 13);
			this.label20.TabIndex = 151;
			this.label20.Text = "NOTE: If the number of collisions is > 0 it means this";
			// 
			// txtCountHitsDetected
			// 
			this.txtCountHitsDetected.Location = new System.Drawing.Point(134, 156);
			this.txtCountHitsDetected.Name = "txtCountHitsDetected";
			this.txtCountHitsDetected.ReadOnly = true;
			this.txtCountHitsDetected.Size = new System.Drawing.Size(100, 24);
			this.txtCountHitsDetected.StateCommon.Back.Color1 = System.Drawing.Color.LightGray;
			this.txtCountHitsDetected.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
			this.txtCountHitsDetected.StateCommon.Border.Rounding = 5;
			this.txtCountHitsDetected.TabIndex = 147;
			this.txtCountHitsDetected.TabStop = false;
			this.txtCountHitsDetected.Text = "0";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.ForeColor = System.Drawing.Color.White;
			this.label18.Location = new System.Drawing.Point(26, 58);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(26, 13);
			this.label18.TabIndex = 154;
			this.label18.Text = "File:";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label15.ForeColor = System.Drawing.Color.White;
			this.label15.Location = new System.Drawing.Point(57, 175);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(53, 13);
			this.label15.TabIndex = 150;
			this.label15.Text = "Collisions:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label13.ForeColor = System.Drawing.Color.White;
			this.label13.Location = new System.Drawing.Point(57, 159);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(58, 13);
			this.label13.TabIndex = 146;
			this.label13.Text = "Number Of";
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.BackColor = System.Drawing.Color.Transparent;
			this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label33.ForeColor = System.Drawing.Color.White;
			this.label33.Location = new System.Drawing.Point(50, 237);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(206, 13);
			this.label33.TabIndex = 153;
			this.label33.Text = "intermodulation products that interfere with";
			// 
			// btnValidateFrequencySet
			// 
			this.btnValidateFrequencySet.Location = new System.Drawing.Point(24, 101);
			this.btnValidateFrequencySet.Name = "btnValidateFrequencySet";
			this.btnValidateFrequencySet.Size = new System.Drawing.Size(84, 25);
			this.btnValidateFrequencySet.TabIndex = 17;
			this.btnValidateFrequencySet.Values.Text = "Validate";
			this.btnValidateFrequencySet.Click += new System.EventHandler(this.btnValidateFrequencySet_Click);
			// 
			// simpleLine2
			// 
			this.simpleLine2.Appearance = ControlsNAN.SimpleLine.LineType.Horizontal;
			this.simpleLine2.BackColor = System.Drawing.Color.Transparent;
			this.simpleLine2.ForeColor = System.Drawing.Color.White;
			this.simpleLine2.LineColor = System.Drawing.Color.White;
			this.simpleLine2.LineWidth = 1F;
			this.simpleLine2.Location = new System.Drawing.Point(22, 86);
			this.simpleLine2.Name = "simpleLine2";
			this.simpleLine2.Size = new System.Drawing.Size(279, 1);
			this.simpleLine2.TabIndex = 144;
			this.simpleLine2.Text = "simpleLine2";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.BackColor = System.Drawing.Color.Transparent;
			this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label32.ForeColor = System.Drawing.Color.White;
			this.label32.Location = new System.Drawing.Point(51, 219);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(213, 13);
			this.label32.TabIndex = 152;
			this.label32.Text = "frequency set includes values that generate";
			// 
			// pageGenerate
			// 
			this.pageGenerate.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageGenerate.Controls.Add(this.customPanel5);
			this.pageGenerate.Flags = 65534;
			this.pageGenerate.LastVisibleSet = true;
			this.pageGenerate.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageGenerate.Name = "pageGenerate";
			this.pageGenerate.Size = new System.Drawing.Size(312, 284);
			this.pageGenerate.StateNormal.Page.Color1 = System.Drawing.Color.Gray;
			this.pageGenerate.Text = "Auto-Generate";
			this.pageGenerate.ToolTipTitle = "Page ToolTip";
			this.pageGenerate.UniqueName = "0C11A69F44C1423C21BBA0D73A196B79";
			// 
			// customPanel5
			// 
			this.customPanel5.BackColor = System.Drawing.Color.Gray;
			this.customPanel5.BorderColor = System.Drawing.Color.Gainsboro;
			this.customPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.customPanel5.Controls.Add(this.btnValidateProgrammatically);
			this.customPanel5.Controls.Add(this.kryptonLabel1);
			this.customPanel5.Controls.Add(this.label5);
			this.customPanel5.Controls.Add(this.btnStartGenerate);
			this.customPanel5.Controls.Add(this.calcEndFreq_Generate);
			this.customPanel5.Controls.Add(this.label2);
			this.customPanel5.Controls.Add(this.lblStartFrequency);
			this.customPanel5.Controls.Add(this.label22);
			this.customPanel5.Controls.Add(this.label23);
			this.customPanel5.Controls.Add(this.calcStartFreq_Generate);
			this.customPanel5.Controls.Add(this.btnStopGenerate);
			this.customPanel5.Controls.Add(this.kryptonLabel2);
			this.customPanel5.Controls.Add(this.lblEndFrequency);
			this.customPanel5.Curvature = 20;
			this.customPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel5.ForeColor = System.Drawing.Color.Black;
			this.customPanel5.Location = new System.Drawing.Point(0, 0);
			this.customPanel5.Name = "customPanel5";
			this.customPanel5.Padding = new System.Windows.Forms.Padding(5);
			this.customPanel5.Size = new System.Drawing.Size(312, 284);
			this.customPanel5.TabIndex = 1;
			// 
			// btnValidateProgrammatically
			// 
			this.btnValidateProgrammatically.Location = new System.Drawing.Point(207, 219);
			this.btnValidateProgrammatically.Name = "btnValidateProgrammatically";
			this.btnValidateProgrammatically.Size = new System.Drawing.Size(90, 25);
			this.btnValidateProgrammatically.TabIndex = 147;
			this.btnValidateProgrammatically.Values.Text = "Verify";
			this.btnValidateProgrammatically.Click += new System.EventHandler(this.btnValidateProgrammatically_Click);
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.Location = new System.Drawing.Point(22, 24);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Size = new System.Drawing.Size(260, 20);
			this.kryptonLabel1.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel1.TabIndex = 127;
			this.kryptonLabel1.Values.Text = "These parameters control the range (i.e. span)";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(25, 156);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(60, 13);
			this.label5.TabIndex = 146;
			this.label5.Text = "Frequency:";
			// 
			// btnStartGenerate
			// 
			this.btnStartGenerate.Location = new System.Drawing.Point(11, 219);
			this.btnStartGenerate.Name = "btnStartGenerate";
			this.btnStartGenerate.Size = new System.Drawing.Size(90, 25);
			this.btnStartGenerate.TabIndex = 3;
			this.btnStartGenerate.Values.Text = "Start";
			this.btnStartGenerate.Click += new System.EventHandler(this.btnStartGenerate_Click);
			// 
			// calcEndFreq_Generate
			// 
			this.calcEndFreq_Generate.Controls.Add(this.object_35831070_e481_42d5_a6ba_1cb7473aae8a);
			this.calcEndFreq_Generate.Controls.Add(this.object_be0c3398_0c77_4078_bf0e_0894e508d09d);
			this.calcEndFreq_Generate.Location = new System.Drawing.Point(99, 147);
			this.calcEndFreq_Generate.Name = "calcEndFreq_Generate";
			this.calcEndFreq_Generate.OurPreviousValue = 0D;
			this.calcEndFreq_Generate.Size = new System.Drawing.Size(100, 20);
			this.calcEndFreq_Generate.TabIndex = 1;
			this.calcEndFreq_Generate.Value = 700D;
			this.calcEndFreq_Generate.AcceptOccured += new Calculator.CalculatorBox.AcceptEvent(this.calcXXXXX_AcceptOccured);
			// 
			// object_35831070_e481_42d5_a6ba_1cb7473aae8a
			// 
			this.object_35831070_e481_42d5_a6ba_1cb7473aae8a.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_35831070_e481_42d5_a6ba_1cb7473aae8a.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_35831070_e481_42d5_a6ba_1cb7473aae8a.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_35831070_e481_42d5_a6ba_1cb7473aae8a.Location = new System.Drawing.Point(80, 0);
			this.object_35831070_e481_42d5_a6ba_1cb7473aae8a.Name = "object_35831070_e481_42d5_a6ba_1cb7473aae8a";
			this.object_35831070_e481_42d5_a6ba_1cb7473aae8a.Size = new System.Drawing.Size(20, 20);
			this.object_35831070_e481_42d5_a6ba_1cb7473aae8a.TabIndex = 1;
			// 
			// object_be0c3398_0c77_4078_bf0e_0894e508d09d
			// 
			this.object_be0c3398_0c77_4078_bf0e_0894e508d09d.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_be0c3398_0c77_4078_bf0e_0894e508d09d.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_be0c3398_0c77_4078_bf0e_0894e508d09d.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_be0c3398_0c77_4078_bf0e_0894e508d09d.Location = new System.Drawing.Point(80, 0);
			this.object_be0c3398_0c77_4078_bf0e_0894e508d09d.Name = "object_be0c3398_0c77_4078_bf0e_0894e508d09d";
			this.object_be0c3398_0c77_4078_bf0e_0894e508d09d.Size = new System.Drawing.Size(20, 20);
			this.object_be0c3398_0c77_4078_bf0e_0894e508d09d.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(25, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 13);
			this.label2.TabIndex = 145;
			this.label2.Text = "Frequency:";
			// 
			// lblStartFrequency
			// 
			this.lblStartFrequency.AutoSize = true;
			this.lblStartFrequency.BackColor = System.Drawing.Color.Transparent;
			this.lblStartFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStartFrequency.ForeColor = System.Drawing.Color.White;
			this.lblStartFrequency.Location = new System.Drawing.Point(25, 89);
			this.lblStartFrequency.Name = "lblStartFrequency";
			this.lblStartFrequency.Size = new System.Drawing.Size(29, 13);
			this.lblStartFrequency.TabIndex = 0;
			this.lblStartFrequency.Text = "Start";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label22.ForeColor = System.Drawing.Color.White;
			this.label22.Location = new System.Drawing.Point(208, 98);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(29, 13);
			this.label22.TabIndex = 39;
			this.label22.Text = "MHz";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.ForeColor = System.Drawing.Color.White;
			this.label23.Location = new System.Drawing.Point(208, 150);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(29, 13);
			this.label23.TabIndex = 40;
			this.label23.Text = "MHz";
			// 
			// calcStartFreq_Generate
			// 
			this.calcStartFreq_Generate.Controls.Add(this.object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf);
			this.calcStartFreq_Generate.Controls.Add(this.object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce);
			this.calcStartFreq_Generate.Location = new System.Drawing.Point(99, 94);
			this.calcStartFreq_Generate.Name = "calcStartFreq_Generate";
			this.calcStartFreq_Generate.OurPreviousValue = 0D;
			this.calcStartFreq_Generate.Size = new System.Drawing.Size(100, 20);
			this.calcStartFreq_Generate.TabIndex = 0;
			this.calcStartFreq_Generate.Value = 470D;
			this.calcStartFreq_Generate.AcceptOccured += new Calculator.CalculatorBox.AcceptEvent(this.calcXXXXX_AcceptOccured);
			// 
			// object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf
			// 
			this.object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf.Location = new System.Drawing.Point(80, 0);
			this.object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf.Name = "object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf";
			this.object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf.Size = new System.Drawing.Size(20, 20);
			this.object_5028a3aa_fd08_49b6_8d52_a5beeccfcfbf.TabIndex = 1;
			// 
			// object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce
			// 
			this.object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce.Location = new System.Drawing.Point(80, 0);
			this.object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce.Name = "object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce";
			this.object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce.Size = new System.Drawing.Size(20, 20);
			this.object_70c1fc2a_01c2_42da_8cf5_0dcafc3009ce.TabIndex = 1;
			// 
			// btnStopGenerate
			// 
			this.btnStopGenerate.Location = new System.Drawing.Point(109, 219);
			this.btnStopGenerate.Name = "btnStopGenerate";
			this.btnStopGenerate.Size = new System.Drawing.Size(90, 25);
			this.btnStopGenerate.TabIndex = 4;
			this.btnStopGenerate.Values.Text = "Stop";
			this.btnStopGenerate.Click += new System.EventHandler(this.btnStopGenerate_Click);
			// 
			// kryptonLabel2
			// 
			this.kryptonLabel2.Location = new System.Drawing.Point(22, 49);
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.Size = new System.Drawing.Size(218, 20);
			this.kryptonLabel2.StateCommon.ShortText.Color1 = System.Drawing.Color.White;
			this.kryptonLabel2.TabIndex = 128;
			this.kryptonLabel2.Values.Text = "of the frequency set that is generated.";
			// 
			// lblEndFrequency
			// 
			this.lblEndFrequency.AutoSize = true;
			this.lblEndFrequency.BackColor = System.Drawing.Color.Transparent;
			this.lblEndFrequency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEndFrequency.ForeColor = System.Drawing.Color.White;
			this.lblEndFrequency.Location = new System.Drawing.Point(25, 142);
			this.lblEndFrequency.Name = "lblEndFrequency";
			this.lblEndFrequency.Size = new System.Drawing.Size(26, 13);
			this.lblEndFrequency.TabIndex = 2;
			this.lblEndFrequency.Text = "End";
			// 
			// pageSmartTrace
			// 
			this.pageSmartTrace.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.pageSmartTrace.Controls.Add(this.customPanel11);
			this.pageSmartTrace.Flags = 65534;
			this.pageSmartTrace.LastVisibleSet = true;
			this.pageSmartTrace.MinimumSize = new System.Drawing.Size(50, 50);
			this.pageSmartTrace.Name = "pageSmartTrace";
			this.pageSmartTrace.Size = new System.Drawing.Size(312, 256);
			this.pageSmartTrace.StateNormal.Page.Color1 = System.Drawing.Color.Gray;
			this.pageSmartTrace.Text = "Smart Trace";
			this.pageSmartTrace.ToolTipTitle = "Page ToolTip";
			this.pageSmartTrace.UniqueName = "CFDFDA5CA0C44B3A888513A83D0D7932";
			this.pageSmartTrace.Click += new System.EventHandler(this.btnStopTrace_Click);
			// 
			// customPanel11
			// 
			this.customPanel11.BackColor = System.Drawing.Color.Gray;
			this.customPanel11.BorderColor = System.Drawing.Color.Gainsboro;
			this.customPanel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.customPanel11.Controls.Add(this.label6);
			this.customPanel11.Controls.Add(this.label7);
			this.customPanel11.Controls.Add(this.lblTraceImportEndFreqMHz2);
			this.customPanel11.Controls.Add(this.lblTraceImportStartFreqMHz2);
			this.customPanel11.Controls.Add(this.label46);
			this.customPanel11.Controls.Add(this.label49);
			this.customPanel11.Controls.Add(this.lblSpectrumTraceFilename2);
			this.customPanel11.Controls.Add(this.label52);
			this.customPanel11.Controls.Add(this.label4);
			this.customPanel11.Controls.Add(this.txtWhiteSpace_Smart);
			this.customPanel11.Controls.Add(this.sliderWhiteSpace_Smart);
			this.customPanel11.Controls.Add(this.btnImportSmartTrace);
			this.customPanel11.Controls.Add(this.btnStartSmartTrace);
			this.customPanel11.Controls.Add(this.label11);
			this.customPanel11.Controls.Add(this.btnStopSmartTrace);
			this.customPanel11.Curvature = 20;
			this.customPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel11.Location = new System.Drawing.Point(0, 0);
			this.customPanel11.Name = "customPanel11";
			this.customPanel11.Padding = new System.Windows.Forms.Padding(5);
			this.customPanel11.Size = new System.Drawing.Size(312, 256);
			this.customPanel11.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Location = new System.Drawing.Point(198, 108);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(29, 13);
			this.label6.TabIndex = 190;
			this.label6.Text = "MHz";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.White;
			this.label7.Location = new System.Drawing.Point(198, 85);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(29, 13);
			this.label7.TabIndex = 189;
			this.label7.Text = "MHz";
			// 
			// lblTraceImportEndFreqMHz2
			// 
			this.lblTraceImportEndFreqMHz2.BackColor = System.Drawing.Color.Transparent;
			this.lblTraceImportEndFreqMHz2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTraceImportEndFreqMHz2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTraceImportEndFreqMHz2.ForeColor = System.Drawing.Color.White;
			this.lblTraceImportEndFreqMHz2.Location = new System.Drawing.Point(122, 107);
			this.lblTraceImportEndFreqMHz2.Name = "lblTraceImportEndFreqMHz2";
			this.lblTraceImportEndFreqMHz2.Size = new System.Drawing.Size(69, 15);
			this.lblTraceImportEndFreqMHz2.TabIndex = 188;
			this.lblTraceImportEndFreqMHz2.Text = "                    ";
			// 
			// lblTraceImportStartFreqMHz2
			// 
			this.lblTraceImportStartFreqMHz2.BackColor = System.Drawing.Color.Transparent;
			this.lblTraceImportStartFreqMHz2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTraceImportStartFreqMHz2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTraceImportStartFreqMHz2.ForeColor = System.Drawing.Color.White;
			this.lblTraceImportStartFreqMHz2.Location = new System.Drawing.Point(122, 82);
			this.lblTraceImportStartFreqMHz2.Name = "lblTraceImportStartFreqMHz2";
			this.lblTraceImportStartFreqMHz2.Size = new System.Drawing.Size(69, 15);
			this.lblTraceImportStartFreqMHz2.TabIndex = 187;
			this.lblTraceImportStartFreqMHz2.Text = "                    ";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.BackColor = System.Drawing.Color.Transparent;
			this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label46.ForeColor = System.Drawing.Color.White;
			this.label46.Location = new System.Drawing.Point(29, 106);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(82, 13);
			this.label46.TabIndex = 186;
			this.label46.Text = "End Frequency:";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.BackColor = System.Drawing.Color.Transparent;
			this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label49.ForeColor = System.Drawing.Color.White;
			this.label49.Location = new System.Drawing.Point(29, 81);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(85, 13);
			this.label49.TabIndex = 184;
			this.label49.Text = "Start Frequency:";
			// 
			// lblSpectrumTraceFilename2
			// 
			this.lblSpectrumTraceFilename2.BackColor = System.Drawing.Color.Transparent;
			this.lblSpectrumTraceFilename2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblSpectrumTraceFilename2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSpectrumTraceFilename2.ForeColor = System.Drawing.Color.White;
			this.lblSpectrumTraceFilename2.Location = new System.Drawing.Point(63, 55);
			this.lblSpectrumTraceFilename2.Name = "lblSpectrumTraceFilename2";
			this.lblSpectrumTraceFilename2.Size = new System.Drawing.Size(221, 15);
			this.lblSpectrumTraceFilename2.TabIndex = 182;
			this.lblSpectrumTraceFilename2.Text = "                                                   ";
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.BackColor = System.Drawing.Color.Transparent;
			this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label52.ForeColor = System.Drawing.Color.White;
			this.label52.Location = new System.Drawing.Point(29, 56);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(26, 13);
			this.label52.TabIndex = 181;
			this.label52.Text = "File:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(266, 192);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(28, 13);
			this.label4.TabIndex = 160;
			this.label4.Text = "dBm";
			// 
			// txtWhiteSpace_Smart
			// 
			this.txtWhiteSpace_Smart.Location = new System.Drawing.Point(221, 181);
			this.txtWhiteSpace_Smart.Name = "txtWhiteSpace_Smart";
			this.txtWhiteSpace_Smart.ReadOnly = true;
			this.txtWhiteSpace_Smart.Size = new System.Drawing.Size(38, 24);
			this.txtWhiteSpace_Smart.StateCommon.Back.Color1 = System.Drawing.Color.LightGray;
			this.txtWhiteSpace_Smart.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right;
			this.txtWhiteSpace_Smart.StateCommon.Border.Rounding = 5;
			this.txtWhiteSpace_Smart.TabIndex = 159;
			this.txtWhiteSpace_Smart.TabStop = false;
			this.txtWhiteSpace_Smart.Text = "-85";
			// 
			// sliderWhiteSpace_Smart
			// 
			this.sliderWhiteSpace_Smart.BackColor = System.Drawing.Color.Transparent;
			this.sliderWhiteSpace_Smart.BorderColor = System.Drawing.SystemColors.ActiveBorder;
			this.sliderWhiteSpace_Smart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.sliderWhiteSpace_Smart.ForeColor = System.Drawing.Color.White;
			this.sliderWhiteSpace_Smart.IndentHeight = 6;
			this.sliderWhiteSpace_Smart.Location = new System.Drawing.Point(24, 154);
			this.sliderWhiteSpace_Smart.Maximum = -30;
			this.sliderWhiteSpace_Smart.Minimum = -118;
			this.sliderWhiteSpace_Smart.Name = "sliderWhiteSpace_Smart";
			this.sliderWhiteSpace_Smart.Size = new System.Drawing.Size(192, 60);
			this.sliderWhiteSpace_Smart.TabIndex = 19;
			this.sliderWhiteSpace_Smart.TextTickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.sliderWhiteSpace_Smart.TickColor = System.Drawing.Color.Black;
			this.sliderWhiteSpace_Smart.TickFrequency = 20;
			this.sliderWhiteSpace_Smart.TickHeight = 4;
			this.sliderWhiteSpace_Smart.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.sliderWhiteSpace_Smart.TrackerColor = System.Drawing.Color.DarkGreen;
			this.sliderWhiteSpace_Smart.TrackerSize = new System.Drawing.Size(10, 30);
			this.sliderWhiteSpace_Smart.TrackLineColor = System.Drawing.Color.DarkGray;
			this.sliderWhiteSpace_Smart.TrackLineHeight = 10;
			this.sliderWhiteSpace_Smart.Value = -85;
			this.sliderWhiteSpace_Smart.ValueChanged += new XComponent.SliderBar.ValueChangedHandler(this.sliderWhiteSpaceThreshold_ValueChanged);
			// 
			// btnImportSmartTrace
			// 
			this.btnImportSmartTrace.Location = new System.Drawing.Point(102, 16);
			this.btnImportSmartTrace.Name = "btnImportSmartTrace";
			this.btnImportSmartTrace.Size = new System.Drawing.Size(108, 25);
			this.btnImportSmartTrace.TabIndex = 18;
			this.btnImportSmartTrace.Values.Text = "Import Trace";
			this.btnImportSmartTrace.Click += new System.EventHandler(this.btnImportSpectrumTrace_Click);
			// 
			// btnStartSmartTrace
			// 
			this.btnStartSmartTrace.Location = new System.Drawing.Point(34, 228);
			this.btnStartSmartTrace.Name = "btnStartSmartTrace";
			this.btnStartSmartTrace.Size = new System.Drawing.Size(90, 25);
			this.btnStartSmartTrace.TabIndex = 20;
			this.btnStartSmartTrace.Values.Text = "Start";
			this.btnStartSmartTrace.Click += new System.EventHandler(this.btnStartTrace_Click);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label11.ForeColor = System.Drawing.Color.White;
			this.label11.Location = new System.Drawing.Point(29, 137);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(152, 13);
			this.label11.TabIndex = 156;
			this.label11.Text = "White Space Threshold (dBm):";
			// 
			// btnStopSmartTrace
			// 
			this.btnStopSmartTrace.Location = new System.Drawing.Point(167, 228);
			this.btnStopSmartTrace.Name = "btnStopSmartTrace";
			this.btnStopSmartTrace.Size = new System.Drawing.Size(90, 25);
			this.btnStopSmartTrace.TabIndex = 21;
			this.btnStopSmartTrace.Values.Text = "Stop";
			this.btnStopSmartTrace.Click += new System.EventHandler(this.btnStopTrace_Click);
			// 
			// customPanel6
			// 
			this.customPanel6.BackColor = System.Drawing.Color.Gray;
			this.customPanel6.BorderColor = System.Drawing.Color.Gainsboro;
			this.customPanel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.customPanel6.Controls.Add(this.calcSignalBandwidth);
			this.customPanel6.Controls.Add(this.lblKHzSignalBandwidth);
			this.customPanel6.Controls.Add(this.lblSignalBandwidth2);
			this.customPanel6.Controls.Add(this.lblSignalBandwidth1);
			this.customPanel6.Controls.Add(this.simpleLine5);
			this.customPanel6.Controls.Add(this.lblIgnoreIntermods2);
			this.customPanel6.Controls.Add(this.lblIgnoreIntermods1);
			this.customPanel6.Controls.Add(this.lblKHzStepSize);
			this.customPanel6.Controls.Add(this.chk2Tx3rdOrder);
			this.customPanel6.Controls.Add(this.calcStepSize);
			this.customPanel6.Controls.Add(this.lblStepSize);
			this.customPanel6.Controls.Add(this.calcMaxSepAllFrequencies);
			this.customPanel6.Controls.Add(this.chkMaxSepAllFrequencies);
			this.customPanel6.Controls.Add(this.simpleLine1);
			this.customPanel6.Controls.Add(this.lblMHzAll);
			this.customPanel6.Controls.Add(this.lblNearHit2Tx3rd);
			this.customPanel6.Controls.Add(this.lblMHz3Tx3rd);
			this.customPanel6.Controls.Add(this.calc3Tx3rdIntermods);
			this.customPanel6.Controls.Add(this.lblMax3Tx3rd);
			this.customPanel6.Controls.Add(this.calc2Tx3rdIntermods);
			this.customPanel6.Controls.Add(this.chkMaxSep3TxFrequencies);
			this.customPanel6.Controls.Add(this.lblMaxAll);
			this.customPanel6.Controls.Add(this.lblKHz2Tx3rd);
			this.customPanel6.Controls.Add(this.calcMaxSep3TxFrequencies);
			this.customPanel6.Controls.Add(this.lblNearHit3Tx3rd);
			this.customPanel6.Controls.Add(this.lblKHz2Tx5th);
			this.customPanel6.Controls.Add(this.lblNearHit2Tx5th);
			this.customPanel6.Controls.Add(this.lblKHz3Tx3rd);
			this.customPanel6.Controls.Add(this.chk2Tx5thOrder);
			this.customPanel6.Controls.Add(this.calc2Tx5thIntermods);
			this.customPanel6.Controls.Add(this.chk3Tx3rdOrder);
			this.customPanel6.Curvature = 20;
			this.customPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel6.Location = new System.Drawing.Point(0, 0);
			this.customPanel6.Name = "customPanel6";
			this.customPanel6.Padding = new System.Windows.Forms.Padding(5);
			this.customPanel6.Size = new System.Drawing.Size(449, 333);
			this.customPanel6.TabIndex = 0;
			// 
			// calcSignalBandwidth
			// 
			this.calcSignalBandwidth.Controls.Add(this.object_f8a0463b_df8b_4f66_a500_5fc552361d3a);
			this.calcSignalBandwidth.Controls.Add(this.comboButton15);
			this.calcSignalBandwidth.Location = new System.Drawing.Point(288, 266);
			this.calcSignalBandwidth.Name = "calcSignalBandwidth";
			this.calcSignalBandwidth.OurPreviousValue = 0D;
			this.calcSignalBandwidth.Size = new System.Drawing.Size(100, 20);
			this.calcSignalBandwidth.TabIndex = 169;
			this.calcSignalBandwidth.Value = 299D;
			this.calcSignalBandwidth.AcceptOccured += new Calculator.CalculatorBox.AcceptEvent(this.calcXXXXX_AcceptOccured);
			// 
			// object_f8a0463b_df8b_4f66_a500_5fc552361d3a
			// 
			this.object_f8a0463b_df8b_4f66_a500_5fc552361d3a.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_f8a0463b_df8b_4f66_a500_5fc552361d3a.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_f8a0463b_df8b_4f66_a500_5fc552361d3a.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_f8a0463b_df8b_4f66_a500_5fc552361d3a.Location = new System.Drawing.Point(80, 0);
			this.object_f8a0463b_df8b_4f66_a500_5fc552361d3a.Name = "object_f8a0463b_df8b_4f66_a500_5fc552361d3a";
			this.object_f8a0463b_df8b_4f66_a500_5fc552361d3a.Size = new System.Drawing.Size(20, 20);
			this.object_f8a0463b_df8b_4f66_a500_5fc552361d3a.TabIndex = 1;
			// 
			// comboButton15
			// 
			this.comboButton15.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton15.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton15.Location = new System.Drawing.Point(80, 0);
			this.comboButton15.Name = "comboButton15";
			this.comboButton15.Size = new System.Drawing.Size(20, 20);
			this.comboButton15.TabIndex = 1;
			// 
			// lblKHzSignalBandwidth
			// 
			this.lblKHzSignalBandwidth.AutoSize = true;
			this.lblKHzSignalBandwidth.BackColor = System.Drawing.Color.Transparent;
			this.lblKHzSignalBandwidth.ForeColor = System.Drawing.Color.White;
			this.lblKHzSignalBandwidth.Location = new System.Drawing.Point(395, 269);
			this.lblKHzSignalBandwidth.Name = "lblKHzSignalBandwidth";
			this.lblKHzSignalBandwidth.Size = new System.Drawing.Size(27, 13);
			this.lblKHzSignalBandwidth.TabIndex = 168;
			this.lblKHzSignalBandwidth.Text = "KHz";
			// 
			// lblSignalBandwidth2
			// 
			this.lblSignalBandwidth2.AutoSize = true;
			this.lblSignalBandwidth2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSignalBandwidth2.ForeColor = System.Drawing.Color.White;
			this.lblSignalBandwidth2.Location = new System.Drawing.Point(232, 243);
			this.lblSignalBandwidth2.Name = "lblSignalBandwidth2";
			this.lblSignalBandwidth2.Size = new System.Drawing.Size(174, 15);
			this.lblSignalBandwidth2.TabIndex = 157;
			this.lblSignalBandwidth2.Text = "between adjacent transmitters:";
			// 
			// lblSignalBandwidth1
			// 
			this.lblSignalBandwidth1.AutoSize = true;
			this.lblSignalBandwidth1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSignalBandwidth1.ForeColor = System.Drawing.Color.White;
			this.lblSignalBandwidth1.Location = new System.Drawing.Point(232, 223);
			this.lblSignalBandwidth1.Name = "lblSignalBandwidth1";
			this.lblSignalBandwidth1.Size = new System.Drawing.Size(207, 15);
			this.lblSignalBandwidth1.TabIndex = 156;
			this.lblSignalBandwidth1.Text = "Signal Bandwidth - Minimal distance";
			// 
			// simpleLine5
			// 
			this.simpleLine5.Appearance = ControlsNAN.SimpleLine.LineType.Horizontal;
			this.simpleLine5.BackColor = System.Drawing.Color.Transparent;
			this.simpleLine5.ForeColor = System.Drawing.Color.White;
			this.simpleLine5.LineColor = System.Drawing.Color.White;
			this.simpleLine5.LineWidth = 1F;
			this.simpleLine5.Location = new System.Drawing.Point(235, 209);
			this.simpleLine5.Name = "simpleLine5";
			this.simpleLine5.Size = new System.Drawing.Size(180, 1);
			this.simpleLine5.TabIndex = 155;
			this.simpleLine5.Text = "simpleLine5";
			// 
			// lblIgnoreIntermods2
			// 
			this.lblIgnoreIntermods2.AutoSize = true;
			this.lblIgnoreIntermods2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIgnoreIntermods2.ForeColor = System.Drawing.Color.White;
			this.lblIgnoreIntermods2.Location = new System.Drawing.Point(237, 63);
			this.lblIgnoreIntermods2.Name = "lblIgnoreIntermods2";
			this.lblIgnoreIntermods2.Size = new System.Drawing.Size(192, 15);
			this.lblIgnoreIntermods2.TabIndex = 154;
			this.lblIgnoreIntermods2.Text = "Tx separation exceeds Max value:";
			// 
			// lblIgnoreIntermods1
			// 
			this.lblIgnoreIntermods1.AutoSize = true;
			this.lblIgnoreIntermods1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIgnoreIntermods1.ForeColor = System.Drawing.Color.White;
			this.lblIgnoreIntermods1.Location = new System.Drawing.Point(237, 43);
			this.lblIgnoreIntermods1.Name = "lblIgnoreIntermods1";
			this.lblIgnoreIntermods1.Size = new System.Drawing.Size(190, 15);
			this.lblIgnoreIntermods1.TabIndex = 153;
			this.lblIgnoreIntermods1.Text = "Ignore intermodulation products if";
			// 
			// lblKHzStepSize
			// 
			this.lblKHzStepSize.AutoSize = true;
			this.lblKHzStepSize.BackColor = System.Drawing.Color.Transparent;
			this.lblKHzStepSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKHzStepSize.ForeColor = System.Drawing.Color.White;
			this.lblKHzStepSize.Location = new System.Drawing.Point(191, 261);
			this.lblKHzStepSize.Name = "lblKHzStepSize";
			this.lblKHzStepSize.Size = new System.Drawing.Size(27, 13);
			this.lblKHzStepSize.TabIndex = 147;
			this.lblKHzStepSize.Text = "KHz";
			// 
			// chk2Tx3rdOrder
			// 
			this.chk2Tx3rdOrder.Checked = true;
			this.chk2Tx3rdOrder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk2Tx3rdOrder.Location = new System.Drawing.Point(25, 46);
			this.chk2Tx3rdOrder.Name = "chk2Tx3rdOrder";
			this.chk2Tx3rdOrder.Size = new System.Drawing.Size(160, 20);
			this.chk2Tx3rdOrder.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.chk2Tx3rdOrder.TabIndex = 5;
			this.chk2Tx3rdOrder.Values.Text = "2TX 3rd Order Intermods";
			this.chk2Tx3rdOrder.CheckedChanged += new System.EventHandler(this.chkXXXXX_CheckedChanged);
			// 
			// calcStepSize
			// 
			this.calcStepSize.Controls.Add(this.btnDownArrow);
			this.calcStepSize.Controls.Add(this.object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b);
			this.calcStepSize.Controls.Add(this.comboButton13);
			this.calcStepSize.Controls.Add(this.comboButton14);
			this.calcStepSize.Location = new System.Drawing.Point(89, 257);
			this.calcStepSize.Name = "calcStepSize";
			this.calcStepSize.OurPreviousValue = 0D;
			this.calcStepSize.Size = new System.Drawing.Size(100, 20);
			this.calcStepSize.TabIndex = 15;
			this.calcStepSize.Value = 25D;
			this.calcStepSize.AcceptOccured += new Calculator.CalculatorBox.AcceptEvent(this.calcXXXXX_AcceptOccured);
			// 
			// btnDownArrow
			// 
			this.btnDownArrow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnDownArrow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDownArrow.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnDownArrow.Location = new System.Drawing.Point(80, 0);
			this.btnDownArrow.Name = "btnDownArrow";
			this.btnDownArrow.Size = new System.Drawing.Size(20, 20);
			this.btnDownArrow.TabIndex = 1;
			// 
			// object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b
			// 
			this.object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b.Location = new System.Drawing.Point(80, 0);
			this.object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b.Name = "object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b";
			this.object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b.Size = new System.Drawing.Size(20, 20);
			this.object_10fc0790_0fc8_4145_ab8d_6a7cb098dd9b.TabIndex = 1;
			// 
			// comboButton13
			// 
			this.comboButton13.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton13.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton13.Location = new System.Drawing.Point(80, 0);
			this.comboButton13.Name = "comboButton13";
			this.comboButton13.Size = new System.Drawing.Size(20, 20);
			this.comboButton13.TabIndex = 1;
			// 
			// comboButton14
			// 
			this.comboButton14.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton14.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton14.Location = new System.Drawing.Point(80, 0);
			this.comboButton14.Name = "comboButton14";
			this.comboButton14.Size = new System.Drawing.Size(20, 20);
			this.comboButton14.TabIndex = 1;
			// 
			// lblStepSize
			// 
			this.lblStepSize.AutoSize = true;
			this.lblStepSize.BackColor = System.Drawing.Color.Transparent;
			this.lblStepSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStepSize.ForeColor = System.Drawing.Color.White;
			this.lblStepSize.Location = new System.Drawing.Point(26, 259);
			this.lblStepSize.Name = "lblStepSize";
			this.lblStepSize.Size = new System.Drawing.Size(55, 13);
			this.lblStepSize.TabIndex = 145;
			this.lblStepSize.Text = "Step Size:";
			// 
			// calcMaxSepAllFrequencies
			// 
			this.calcMaxSepAllFrequencies.Controls.Add(this.object_aab1d1c7_f9db_44e2_927c_ae39dba0f430);
			this.calcMaxSepAllFrequencies.Controls.Add(this.object_671d17a6_210c_4458_bd2f_804ee436324e);
			this.calcMaxSepAllFrequencies.Controls.Add(this.comboButton10);
			this.calcMaxSepAllFrequencies.Controls.Add(this.comboButton11);
			this.calcMaxSepAllFrequencies.Controls.Add(this.comboButton12);
			this.calcMaxSepAllFrequencies.Location = new System.Drawing.Point(288, 170);
			this.calcMaxSepAllFrequencies.Name = "calcMaxSepAllFrequencies";
			this.calcMaxSepAllFrequencies.OurPreviousValue = 0D;
			this.calcMaxSepAllFrequencies.Size = new System.Drawing.Size(100, 20);
			this.calcMaxSepAllFrequencies.TabIndex = 14;
			this.calcMaxSepAllFrequencies.Value = 100D;
			this.calcMaxSepAllFrequencies.AcceptOccured += new Calculator.CalculatorBox.AcceptEvent(this.calcXXXXX_AcceptOccured);
			// 
			// object_aab1d1c7_f9db_44e2_927c_ae39dba0f430
			// 
			this.object_aab1d1c7_f9db_44e2_927c_ae39dba0f430.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_aab1d1c7_f9db_44e2_927c_ae39dba0f430.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_aab1d1c7_f9db_44e2_927c_ae39dba0f430.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_aab1d1c7_f9db_44e2_927c_ae39dba0f430.Location = new System.Drawing.Point(80, 0);
			this.object_aab1d1c7_f9db_44e2_927c_ae39dba0f430.Name = "object_aab1d1c7_f9db_44e2_927c_ae39dba0f430";
			this.object_aab1d1c7_f9db_44e2_927c_ae39dba0f430.Size = new System.Drawing.Size(20, 20);
			this.object_aab1d1c7_f9db_44e2_927c_ae39dba0f430.TabIndex = 1;
			// 
			// object_671d17a6_210c_4458_bd2f_804ee436324e
			// 
			this.object_671d17a6_210c_4458_bd2f_804ee436324e.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_671d17a6_210c_4458_bd2f_804ee436324e.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_671d17a6_210c_4458_bd2f_804ee436324e.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_671d17a6_210c_4458_bd2f_804ee436324e.Location = new System.Drawing.Point(80, 0);
			this.object_671d17a6_210c_4458_bd2f_804ee436324e.Name = "object_671d17a6_210c_4458_bd2f_804ee436324e";
			this.object_671d17a6_210c_4458_bd2f_804ee436324e.Size = new System.Drawing.Size(20, 20);
			this.object_671d17a6_210c_4458_bd2f_804ee436324e.TabIndex = 1;
			// 
			// comboButton10
			// 
			this.comboButton10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton10.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton10.Location = new System.Drawing.Point(80, 0);
			this.comboButton10.Name = "comboButton10";
			this.comboButton10.Size = new System.Drawing.Size(20, 20);
			this.comboButton10.TabIndex = 1;
			// 
			// comboButton11
			// 
			this.comboButton11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton11.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton11.Location = new System.Drawing.Point(80, 0);
			this.comboButton11.Name = "comboButton11";
			this.comboButton11.Size = new System.Drawing.Size(20, 20);
			this.comboButton11.TabIndex = 1;
			// 
			// comboButton12
			// 
			this.comboButton12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton12.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton12.Location = new System.Drawing.Point(80, 0);
			this.comboButton12.Name = "comboButton12";
			this.comboButton12.Size = new System.Drawing.Size(20, 20);
			this.comboButton12.TabIndex = 1;
			// 
			// chkMaxSepAllFrequencies
			// 
			this.chkMaxSepAllFrequencies.Checked = true;
			this.chkMaxSepAllFrequencies.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMaxSepAllFrequencies.Location = new System.Drawing.Point(245, 147);
			this.chkMaxSepAllFrequencies.Name = "chkMaxSepAllFrequencies";
			this.chkMaxSepAllFrequencies.Size = new System.Drawing.Size(171, 20);
			this.chkMaxSepAllFrequencies.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.chkMaxSepAllFrequencies.TabIndex = 13;
			this.chkMaxSepAllFrequencies.Values.Text = "All Transmitter Frequencies";
			this.chkMaxSepAllFrequencies.CheckedChanged += new System.EventHandler(this.chkXXXXX_CheckedChanged);
			// 
			// simpleLine1
			// 
			this.simpleLine1.Appearance = ControlsNAN.SimpleLine.LineType.Horizontal;
			this.simpleLine1.BackColor = System.Drawing.Color.Transparent;
			this.simpleLine1.ForeColor = System.Drawing.Color.White;
			this.simpleLine1.LineColor = System.Drawing.Color.White;
			this.simpleLine1.LineWidth = 1F;
			this.simpleLine1.Location = new System.Drawing.Point(25, 233);
			this.simpleLine1.Name = "simpleLine1";
			this.simpleLine1.Size = new System.Drawing.Size(180, 1);
			this.simpleLine1.TabIndex = 143;
			this.simpleLine1.Text = "simpleLine1";
			// 
			// lblMHzAll
			// 
			this.lblMHzAll.AutoSize = true;
			this.lblMHzAll.BackColor = System.Drawing.Color.Transparent;
			this.lblMHzAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMHzAll.ForeColor = System.Drawing.Color.White;
			this.lblMHzAll.Location = new System.Drawing.Point(391, 173);
			this.lblMHzAll.Name = "lblMHzAll";
			this.lblMHzAll.Size = new System.Drawing.Size(29, 13);
			this.lblMHzAll.TabIndex = 146;
			this.lblMHzAll.Text = "MHz";
			// 
			// lblNearHit2Tx3rd
			// 
			this.lblNearHit2Tx3rd.AutoSize = true;
			this.lblNearHit2Tx3rd.BackColor = System.Drawing.Color.Transparent;
			this.lblNearHit2Tx3rd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNearHit2Tx3rd.ForeColor = System.Drawing.Color.White;
			this.lblNearHit2Tx3rd.Location = new System.Drawing.Point(40, 71);
			this.lblNearHit2Tx3rd.Name = "lblNearHit2Tx3rd";
			this.lblNearHit2Tx3rd.Size = new System.Drawing.Size(49, 13);
			this.lblNearHit2Tx3rd.TabIndex = 134;
			this.lblNearHit2Tx3rd.Text = "Near Hit:";
			// 
			// lblMHz3Tx3rd
			// 
			this.lblMHz3Tx3rd.AutoSize = true;
			this.lblMHz3Tx3rd.BackColor = System.Drawing.Color.Transparent;
			this.lblMHz3Tx3rd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMHz3Tx3rd.ForeColor = System.Drawing.Color.White;
			this.lblMHz3Tx3rd.Location = new System.Drawing.Point(392, 115);
			this.lblMHz3Tx3rd.Name = "lblMHz3Tx3rd";
			this.lblMHz3Tx3rd.Size = new System.Drawing.Size(29, 13);
			this.lblMHz3Tx3rd.TabIndex = 141;
			this.lblMHz3Tx3rd.Text = "MHz";
			// 
			// calc3Tx3rdIntermods
			// 
			this.calc3Tx3rdIntermods.Controls.Add(this.object_0d68d542_aa06_493c_822d_d8552675f704);
			this.calc3Tx3rdIntermods.Controls.Add(this.comboButton4);
			this.calc3Tx3rdIntermods.Controls.Add(this.comboButton5);
			this.calc3Tx3rdIntermods.Location = new System.Drawing.Point(88, 131);
			this.calc3Tx3rdIntermods.Name = "calc3Tx3rdIntermods";
			this.calc3Tx3rdIntermods.OurPreviousValue = 0D;
			this.calc3Tx3rdIntermods.Size = new System.Drawing.Size(100, 20);
			this.calc3Tx3rdIntermods.TabIndex = 8;
			this.calc3Tx3rdIntermods.Value = 49D;
			this.calc3Tx3rdIntermods.AcceptOccured += new Calculator.CalculatorBox.AcceptEvent(this.calcXXXXX_AcceptOccured);
			// 
			// object_0d68d542_aa06_493c_822d_d8552675f704
			// 
			this.object_0d68d542_aa06_493c_822d_d8552675f704.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_0d68d542_aa06_493c_822d_d8552675f704.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_0d68d542_aa06_493c_822d_d8552675f704.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_0d68d542_aa06_493c_822d_d8552675f704.Location = new System.Drawing.Point(80, 0);
			this.object_0d68d542_aa06_493c_822d_d8552675f704.Name = "object_0d68d542_aa06_493c_822d_d8552675f704";
			this.object_0d68d542_aa06_493c_822d_d8552675f704.Size = new System.Drawing.Size(20, 20);
			this.object_0d68d542_aa06_493c_822d_d8552675f704.TabIndex = 1;
			// 
			// comboButton4
			// 
			this.comboButton4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton4.Location = new System.Drawing.Point(80, 0);
			this.comboButton4.Name = "comboButton4";
			this.comboButton4.Size = new System.Drawing.Size(20, 20);
			this.comboButton4.TabIndex = 1;
			// 
			// comboButton5
			// 
			this.comboButton5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton5.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton5.Location = new System.Drawing.Point(80, 0);
			this.comboButton5.Name = "comboButton5";
			this.comboButton5.Size = new System.Drawing.Size(20, 20);
			this.comboButton5.TabIndex = 1;
			// 
			// lblMax3Tx3rd
			// 
			this.lblMax3Tx3rd.AutoSize = true;
			this.lblMax3Tx3rd.BackColor = System.Drawing.Color.Transparent;
			this.lblMax3Tx3rd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMax3Tx3rd.ForeColor = System.Drawing.Color.White;
			this.lblMax3Tx3rd.Location = new System.Drawing.Point(259, 114);
			this.lblMax3Tx3rd.Name = "lblMax3Tx3rd";
			this.lblMax3Tx3rd.Size = new System.Drawing.Size(27, 13);
			this.lblMax3Tx3rd.TabIndex = 148;
			this.lblMax3Tx3rd.Text = "Max";
			// 
			// calc2Tx3rdIntermods
			// 
			this.calc2Tx3rdIntermods.Controls.Add(this.object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf);
			this.calc2Tx3rdIntermods.Controls.Add(this.object_ba4679e8_6234_4fc1_bd0c_fc896950ab36);
			this.calc2Tx3rdIntermods.Controls.Add(this.comboButton3);
			this.calc2Tx3rdIntermods.Location = new System.Drawing.Point(88, 70);
			this.calc2Tx3rdIntermods.Name = "calc2Tx3rdIntermods";
			this.calc2Tx3rdIntermods.OurPreviousValue = 0D;
			this.calc2Tx3rdIntermods.Size = new System.Drawing.Size(100, 20);
			this.calc2Tx3rdIntermods.TabIndex = 6;
			this.calc2Tx3rdIntermods.Value = 99D;
			this.calc2Tx3rdIntermods.AcceptOccured += new Calculator.CalculatorBox.AcceptEvent(this.calcXXXXX_AcceptOccured);
			// 
			// object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf
			// 
			this.object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf.Location = new System.Drawing.Point(80, 0);
			this.object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf.Name = "object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf";
			this.object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf.Size = new System.Drawing.Size(20, 20);
			this.object_bbab087a_3bae_42ad_8b06_90c2ce9e7daf.TabIndex = 1;
			// 
			// object_ba4679e8_6234_4fc1_bd0c_fc896950ab36
			// 
			this.object_ba4679e8_6234_4fc1_bd0c_fc896950ab36.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_ba4679e8_6234_4fc1_bd0c_fc896950ab36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_ba4679e8_6234_4fc1_bd0c_fc896950ab36.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_ba4679e8_6234_4fc1_bd0c_fc896950ab36.Location = new System.Drawing.Point(80, 0);
			this.object_ba4679e8_6234_4fc1_bd0c_fc896950ab36.Name = "object_ba4679e8_6234_4fc1_bd0c_fc896950ab36";
			this.object_ba4679e8_6234_4fc1_bd0c_fc896950ab36.Size = new System.Drawing.Size(20, 20);
			this.object_ba4679e8_6234_4fc1_bd0c_fc896950ab36.TabIndex = 1;
			// 
			// comboButton3
			// 
			this.comboButton3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton3.Location = new System.Drawing.Point(80, 0);
			this.comboButton3.Name = "comboButton3";
			this.comboButton3.Size = new System.Drawing.Size(20, 20);
			this.comboButton3.TabIndex = 1;
			// 
			// chkMaxSep3TxFrequencies
			// 
			this.chkMaxSep3TxFrequencies.Checked = true;
			this.chkMaxSep3TxFrequencies.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMaxSep3TxFrequencies.Location = new System.Drawing.Point(245, 89);
			this.chkMaxSep3TxFrequencies.Name = "chkMaxSep3TxFrequencies";
			this.chkMaxSep3TxFrequencies.Size = new System.Drawing.Size(184, 20);
			this.chkMaxSep3TxFrequencies.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.chkMaxSep3TxFrequencies.TabIndex = 11;
			this.chkMaxSep3TxFrequencies.Values.Text = "3TX 3rd Order Tx Frequencies";
			this.chkMaxSep3TxFrequencies.CheckedChanged += new System.EventHandler(this.chkXXXXX_CheckedChanged);
			// 
			// lblMaxAll
			// 
			this.lblMaxAll.AutoSize = true;
			this.lblMaxAll.BackColor = System.Drawing.Color.Transparent;
			this.lblMaxAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMaxAll.ForeColor = System.Drawing.Color.White;
			this.lblMaxAll.Location = new System.Drawing.Point(260, 172);
			this.lblMaxAll.Name = "lblMaxAll";
			this.lblMaxAll.Size = new System.Drawing.Size(27, 13);
			this.lblMaxAll.TabIndex = 149;
			this.lblMaxAll.Text = "Max";
			// 
			// lblKHz2Tx3rd
			// 
			this.lblKHz2Tx3rd.AutoSize = true;
			this.lblKHz2Tx3rd.BackColor = System.Drawing.Color.Transparent;
			this.lblKHz2Tx3rd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKHz2Tx3rd.ForeColor = System.Drawing.Color.White;
			this.lblKHz2Tx3rd.Location = new System.Drawing.Point(191, 73);
			this.lblKHz2Tx3rd.Name = "lblKHz2Tx3rd";
			this.lblKHz2Tx3rd.Size = new System.Drawing.Size(27, 13);
			this.lblKHz2Tx3rd.TabIndex = 136;
			this.lblKHz2Tx3rd.Text = "KHz";
			// 
			// calcMaxSep3TxFrequencies
			// 
			this.calcMaxSep3TxFrequencies.Controls.Add(this.object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe);
			this.calcMaxSep3TxFrequencies.Controls.Add(this.object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4);
			this.calcMaxSep3TxFrequencies.Controls.Add(this.comboButton8);
			this.calcMaxSep3TxFrequencies.Controls.Add(this.comboButton9);
			this.calcMaxSep3TxFrequencies.Location = new System.Drawing.Point(289, 112);
			this.calcMaxSep3TxFrequencies.Name = "calcMaxSep3TxFrequencies";
			this.calcMaxSep3TxFrequencies.OurPreviousValue = 0D;
			this.calcMaxSep3TxFrequencies.Size = new System.Drawing.Size(100, 20);
			this.calcMaxSep3TxFrequencies.TabIndex = 12;
			this.calcMaxSep3TxFrequencies.Value = 40D;
			this.calcMaxSep3TxFrequencies.AcceptOccured += new Calculator.CalculatorBox.AcceptEvent(this.calcXXXXX_AcceptOccured);
			// 
			// object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe
			// 
			this.object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe.Location = new System.Drawing.Point(80, 0);
			this.object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe.Name = "object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe";
			this.object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe.Size = new System.Drawing.Size(20, 20);
			this.object_be1dd0c2_0771_43fe_8c1e_afa8f3b965fe.TabIndex = 1;
			// 
			// object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4
			// 
			this.object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4.Location = new System.Drawing.Point(80, 0);
			this.object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4.Name = "object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4";
			this.object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4.Size = new System.Drawing.Size(20, 20);
			this.object_70d58f09_1b16_4dd8_a9c3_e5a4f56505d4.TabIndex = 1;
			// 
			// comboButton8
			// 
			this.comboButton8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton8.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton8.Location = new System.Drawing.Point(80, 0);
			this.comboButton8.Name = "comboButton8";
			this.comboButton8.Size = new System.Drawing.Size(20, 20);
			this.comboButton8.TabIndex = 1;
			// 
			// comboButton9
			// 
			this.comboButton9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton9.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton9.Location = new System.Drawing.Point(80, 0);
			this.comboButton9.Name = "comboButton9";
			this.comboButton9.Size = new System.Drawing.Size(20, 20);
			this.comboButton9.TabIndex = 1;
			// 
			// lblNearHit3Tx3rd
			// 
			this.lblNearHit3Tx3rd.AutoSize = true;
			this.lblNearHit3Tx3rd.BackColor = System.Drawing.Color.Transparent;
			this.lblNearHit3Tx3rd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNearHit3Tx3rd.ForeColor = System.Drawing.Color.White;
			this.lblNearHit3Tx3rd.Location = new System.Drawing.Point(40, 132);
			this.lblNearHit3Tx3rd.Name = "lblNearHit3Tx3rd";
			this.lblNearHit3Tx3rd.Size = new System.Drawing.Size(49, 13);
			this.lblNearHit3Tx3rd.TabIndex = 134;
			this.lblNearHit3Tx3rd.Text = "Near Hit:";
			// 
			// lblKHz2Tx5th
			// 
			this.lblKHz2Tx5th.AutoSize = true;
			this.lblKHz2Tx5th.BackColor = System.Drawing.Color.Transparent;
			this.lblKHz2Tx5th.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKHz2Tx5th.ForeColor = System.Drawing.Color.White;
			this.lblKHz2Tx5th.Location = new System.Drawing.Point(191, 196);
			this.lblKHz2Tx5th.Name = "lblKHz2Tx5th";
			this.lblKHz2Tx5th.Size = new System.Drawing.Size(27, 13);
			this.lblKHz2Tx5th.TabIndex = 136;
			this.lblKHz2Tx5th.Text = "KHz";
			// 
			// lblNearHit2Tx5th
			// 
			this.lblNearHit2Tx5th.AutoSize = true;
			this.lblNearHit2Tx5th.BackColor = System.Drawing.Color.Transparent;
			this.lblNearHit2Tx5th.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNearHit2Tx5th.ForeColor = System.Drawing.Color.White;
			this.lblNearHit2Tx5th.Location = new System.Drawing.Point(40, 194);
			this.lblNearHit2Tx5th.Name = "lblNearHit2Tx5th";
			this.lblNearHit2Tx5th.Size = new System.Drawing.Size(49, 13);
			this.lblNearHit2Tx5th.TabIndex = 134;
			this.lblNearHit2Tx5th.Text = "Near Hit:";
			// 
			// lblKHz3Tx3rd
			// 
			this.lblKHz3Tx3rd.AutoSize = true;
			this.lblKHz3Tx3rd.BackColor = System.Drawing.Color.Transparent;
			this.lblKHz3Tx3rd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKHz3Tx3rd.ForeColor = System.Drawing.Color.White;
			this.lblKHz3Tx3rd.Location = new System.Drawing.Point(191, 134);
			this.lblKHz3Tx3rd.Name = "lblKHz3Tx3rd";
			this.lblKHz3Tx3rd.Size = new System.Drawing.Size(27, 13);
			this.lblKHz3Tx3rd.TabIndex = 136;
			this.lblKHz3Tx3rd.Text = "KHz";
			// 
			// chk2Tx5thOrder
			// 
			this.chk2Tx5thOrder.Checked = true;
			this.chk2Tx5thOrder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk2Tx5thOrder.Location = new System.Drawing.Point(25, 170);
			this.chk2Tx5thOrder.Name = "chk2Tx5thOrder";
			this.chk2Tx5thOrder.Size = new System.Drawing.Size(159, 20);
			this.chk2Tx5thOrder.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.chk2Tx5thOrder.TabIndex = 9;
			this.chk2Tx5thOrder.Values.Text = "2TX 5th Order Intermods";
			this.chk2Tx5thOrder.CheckedChanged += new System.EventHandler(this.chkXXXXX_CheckedChanged);
			// 
			// calc2Tx5thIntermods
			// 
			this.calc2Tx5thIntermods.Controls.Add(this.object_cbec9c45_ffac_4590_b059_7569844948ad);
			this.calc2Tx5thIntermods.Controls.Add(this.comboButton1);
			this.calc2Tx5thIntermods.Controls.Add(this.comboButton2);
			this.calc2Tx5thIntermods.Controls.Add(this.comboButton6);
			this.calc2Tx5thIntermods.Location = new System.Drawing.Point(88, 193);
			this.calc2Tx5thIntermods.Name = "calc2Tx5thIntermods";
			this.calc2Tx5thIntermods.OurPreviousValue = 0D;
			this.calc2Tx5thIntermods.Size = new System.Drawing.Size(100, 20);
			this.calc2Tx5thIntermods.TabIndex = 10;
			this.calc2Tx5thIntermods.Value = 89D;
			this.calc2Tx5thIntermods.AcceptOccured += new Calculator.CalculatorBox.AcceptEvent(this.calcXXXXX_AcceptOccured);
			// 
			// object_cbec9c45_ffac_4590_b059_7569844948ad
			// 
			this.object_cbec9c45_ffac_4590_b059_7569844948ad.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.object_cbec9c45_ffac_4590_b059_7569844948ad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.object_cbec9c45_ffac_4590_b059_7569844948ad.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.object_cbec9c45_ffac_4590_b059_7569844948ad.Location = new System.Drawing.Point(80, 0);
			this.object_cbec9c45_ffac_4590_b059_7569844948ad.Name = "object_cbec9c45_ffac_4590_b059_7569844948ad";
			this.object_cbec9c45_ffac_4590_b059_7569844948ad.Size = new System.Drawing.Size(20, 20);
			this.object_cbec9c45_ffac_4590_b059_7569844948ad.TabIndex = 1;
			// 
			// comboButton1
			// 
			this.comboButton1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton1.Location = new System.Drawing.Point(80, 0);
			this.comboButton1.Name = "comboButton1";
			this.comboButton1.Size = new System.Drawing.Size(20, 20);
			this.comboButton1.TabIndex = 1;
			// 
			// comboButton2
			// 
			this.comboButton2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton2.Location = new System.Drawing.Point(80, 0);
			this.comboButton2.Name = "comboButton2";
			this.comboButton2.Size = new System.Drawing.Size(20, 20);
			this.comboButton2.TabIndex = 1;
			// 
			// comboButton6
			// 
			this.comboButton6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.comboButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboButton6.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboButton6.Location = new System.Drawing.Point(80, 0);
			this.comboButton6.Name = "comboButton6";
			this.comboButton6.Size = new System.Drawing.Size(20, 20);
			this.comboButton6.TabIndex = 1;
			// 
			// chk3Tx3rdOrder
			// 
			this.chk3Tx3rdOrder.Checked = true;
			this.chk3Tx3rdOrder.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chk3Tx3rdOrder.Location = new System.Drawing.Point(25, 108);
			this.chk3Tx3rdOrder.Name = "chk3Tx3rdOrder";
			this.chk3Tx3rdOrder.Size = new System.Drawing.Size(160, 20);
			this.chk3Tx3rdOrder.StateNormal.ShortText.Color1 = System.Drawing.Color.White;
			this.chk3Tx3rdOrder.TabIndex = 7;
			this.chk3Tx3rdOrder.Values.Text = "3TX 3rd Order Intermods";
			this.chk3Tx3rdOrder.CheckedChanged += new System.EventHandler(this.chkXXXXX_CheckedChanged);
			// 
			// customPanel2
			// 
			this.customPanel2.BackColor = System.Drawing.Color.Gray;
			this.customPanel2.Controls.Add(this.richText);
			this.customPanel2.Curvature = 20;
			this.customPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel2.Location = new System.Drawing.Point(0, 0);
			this.customPanel2.Name = "customPanel2";
			this.customPanel2.Padding = new System.Windows.Forms.Padding(20);
			this.customPanel2.Size = new System.Drawing.Size(226, 353);
			this.customPanel2.TabIndex = 0;
			// 
			// richText
			// 
			this.richText.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richText.Location = new System.Drawing.Point(20, 20);
			this.richText.Name = "richText";
			this.richText.Size = new System.Drawing.Size(186, 313);
			this.richText.StateCommon.Back.Color1 = System.Drawing.Color.Gainsboro;
			this.richText.TabIndex = 2;
			this.richText.Text = "";
			// 
			// splitLower
			// 
			this.splitLower.Cursor = System.Windows.Forms.Cursors.Default;
			this.splitLower.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitLower.Location = new System.Drawing.Point(0, 0);
			this.splitLower.Name = "splitLower";
			this.splitLower.Panel1.Controls.Add(this.customPanel3);
			this.splitLower.Panel2.Controls.Add(this.customPanel4);
			this.splitLower.Size = new System.Drawing.Size(1016, 368);
			this.splitLower.SplitterDistance = 680;
			this.splitLower.TabIndex = 1;
			// 
			// customPanel3
			// 
			this.customPanel3.BackColor = System.Drawing.Color.Gray;
			this.customPanel3.Controls.Add(this.chartWhiteSpectrum);
			this.customPanel3.Curvature = 20;
			this.customPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel3.Location = new System.Drawing.Point(0, 0);
			this.customPanel3.Name = "customPanel3";
			this.customPanel3.Padding = new System.Windows.Forms.Padding(20);
			this.customPanel3.Size = new System.Drawing.Size(680, 368);
			this.customPanel3.TabIndex = 0;
			// 
			// chartWhiteSpectrum
			// 
			this.chartWhiteSpectrum.Location = new System.Drawing.Point(12, 3);
			this.chartWhiteSpectrum.Margin = new System.Windows.Forms.Padding(4);
			this.chartWhiteSpectrum.Name = "chartWhiteSpectrum";
			this.chartWhiteSpectrum.OurSpectrumType = ChartsNAN.SpectrumType.IntermodTrace;
			this.chartWhiteSpectrum.Size = new System.Drawing.Size(150, 126);
			this.chartWhiteSpectrum.TabIndex = 8;
			this.chartWhiteSpectrum.TheChart = null;
			// 
			// customPanel4
			// 
			this.customPanel4.BackColor = System.Drawing.Color.Gray;
			this.customPanel4.Controls.Add(this.gridTransmitters);
			this.customPanel4.Curvature = 20;
			this.customPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.customPanel4.Location = new System.Drawing.Point(0, 0);
			this.customPanel4.Name = "customPanel4";
			this.customPanel4.Padding = new System.Windows.Forms.Padding(20);
			this.customPanel4.Size = new System.Drawing.Size(331, 368);
			this.customPanel4.TabIndex = 0;
			// 
			// gridTransmitters
			// 
			this.gridTransmitters.AllowColumnResize = true;
			this.gridTransmitters.AllowMultiselect = false;
			this.gridTransmitters.AlternateBackground = System.Drawing.Color.Silver;
			this.gridTransmitters.AlternatingColors = true;
			this.gridTransmitters.AutoHeight = true;
			this.gridTransmitters.BackColor = System.Drawing.Color.Gainsboro;
			this.gridTransmitters.BackgroundStretchToFit = true;
			glColumn1.ActivatedEmbeddedType = GridCtrl.GLActivatedEmbeddedTypes.None;
			glColumn1.CheckBoxes = false;
			glColumn1.ImageIndex = -1;
			glColumn1.Name = "colFrequency";
			glColumn1.NumericSort = false;
			glColumn1.Text = "Frequency Set";
			glColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			glColumn1.Width = 135;
			glColumn2.ActivatedEmbeddedType = GridCtrl.GLActivatedEmbeddedTypes.None;
			glColumn2.CheckBoxes = false;
			glColumn2.ImageIndex = -1;
			glColumn2.Name = "colChBand";
			glColumn2.NumericSort = false;
			glColumn2.Text = "Band [Total]";
			glColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			glColumn2.Width = 135;
			glColumn3.ActivatedEmbeddedType = GridCtrl.GLActivatedEmbeddedTypes.None;
			glColumn3.CheckBoxes = false;
			glColumn3.ImageIndex = -1;
			glColumn3.Name = "colDesc";
			glColumn3.NumericSort = false;
			glColumn3.Text = "Description";
			glColumn3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			glColumn3.Width = 240;
			this.gridTransmitters.Columns.AddRange(new GridCtrl.GLColumn[] {
			glColumn1,
			glColumn2,
			glColumn3});
			this.gridTransmitters.ControlStyle = GridCtrl.GLControlStyles.SuperFlat;
			this.gridTransmitters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridTransmitters.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridTransmitters.ForeColor = System.Drawing.Color.White;
			this.gridTransmitters.FullRowSelect = true;
			this.gridTransmitters.GridColor = System.Drawing.Color.Black;
			this.gridTransmitters.GridLines = GridCtrl.GLGridLines.gridHorizontal;
			this.gridTransmitters.GridLineStyle = GridCtrl.GLGridLineStyles.gridSolid;
			this.gridTransmitters.GridTypes = GridCtrl.GLGridTypes.gridOnExists;
			this.gridTransmitters.HeaderHeight = 22;
			this.gridTransmitters.HeaderVisible = true;
			this.gridTransmitters.HeaderWordWrap = false;
			this.gridTransmitters.HotColumnTracking = false;
			this.gridTransmitters.HotItemTracking = false;
			this.gridTransmitters.HotTrackingColor = System.Drawing.Color.LightGray;
			this.gridTransmitters.HoverEvents = false;
			this.gridTransmitters.HoverTime = 1;
			this.gridTransmitters.ImageList = null;
			this.gridTransmitters.ItemHeight = 20;
			this.gridTransmitters.ItemWordWrap = false;
			this.gridTransmitters.Location = new System.Drawing.Point(20, 20);
			this.gridTransmitters.MouseSelectedIndex = 0;
			this.gridTransmitters.Name = "gridTransmitters";
			this.gridTransmitters.Selectable = false;
			this.gridTransmitters.SelectedTextColor = System.Drawing.Color.White;
			this.gridTransmitters.SelectionColor = System.Drawing.Color.DarkBlue;
			this.gridTransmitters.ShowBorder = false;
			this.gridTransmitters.ShowFocusRect = false;
			this.gridTransmitters.Size = new System.Drawing.Size(291, 328);
			this.gridTransmitters.SortType = GridCtrl.SortTypes.None;
			this.gridTransmitters.SuperFlatHeaderColor = System.Drawing.Color.DarkGray;
			this.gridTransmitters.TabIndex = 3;
			this.gridTransmitters.Text = "Frequency Set";
			this.gridTransmitters.SelectedIndexChanged += new GridCtrl.GlacialList.ClickedEventHandler(this.gridTransmitters_SelectedIndexChanged);
			this.gridTransmitters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridTransmitters_MouseDown);
			this.gridTransmitters.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridTransmitters_MouseUp);
			// 
			// CtlMainIMD
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitMainIMD);
			this.Name = "CtlMainIMD";
			this.Size = new System.Drawing.Size(1016, 726);
			((System.ComponentModel.ISupportInitialize)(this.splitMainIMD.Panel1)).EndInit();
			this.splitMainIMD.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitMainIMD.Panel2)).EndInit();
			this.splitMainIMD.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitMainIMD)).EndInit();
			this.splitMainIMD.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitUpper.Panel1)).EndInit();
			this.splitUpper.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitUpper.Panel2)).EndInit();
			this.splitUpper.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitUpper)).EndInit();
			this.splitUpper.ResumeLayout(false);
			this.customPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitUpperLHS.Panel1)).EndInit();
			this.splitUpperLHS.Panel1.ResumeLayout(false);
			this.splitUpperLHS.Panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitUpperLHS.Panel2)).EndInit();
			this.splitUpperLHS.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitUpperLHS)).EndInit();
			this.splitUpperLHS.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.navWhichMode)).EndInit();
			this.navWhichMode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pageSmartImport)).EndInit();
			this.pageSmartImport.ResumeLayout(false);
			this.customPanel12.ResumeLayout(false);
			this.customPanel12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageIntermodAnalysis)).EndInit();
			this.pageIntermodAnalysis.ResumeLayout(false);
			this.customPanel10.ResumeLayout(false);
			this.customPanel10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageSmartSet)).EndInit();
			this.pageSmartSet.ResumeLayout(false);
			this.customPanel9.ResumeLayout(false);
			this.customPanel9.PerformLayout();
			this.calcEndFreq_Smart.ResumeLayout(false);
			this.calcEndFreq_Smart.PerformLayout();
			this.calcStartFreq_Smart.ResumeLayout(false);
			this.calcStartFreq_Smart.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageSpectrumTrace)).EndInit();
			this.pageSpectrumTrace.ResumeLayout(false);
			this.customPanel8.ResumeLayout(false);
			this.customPanel8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageValidate)).EndInit();
			this.pageValidate.ResumeLayout(false);
			this.customPanel7.ResumeLayout(false);
			this.customPanel7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageGenerate)).EndInit();
			this.pageGenerate.ResumeLayout(false);
			this.customPanel5.ResumeLayout(false);
			this.customPanel5.PerformLayout();
			this.calcEndFreq_Generate.ResumeLayout(false);
			this.calcEndFreq_Generate.PerformLayout();
			this.calcStartFreq_Generate.ResumeLayout(false);
			this.calcStartFreq_Generate.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageSmartTrace)).EndInit();
			this.pageSmartTrace.ResumeLayout(false);
			this.customPanel11.ResumeLayout(false);
			this.customPanel11.PerformLayout();
			this.customPanel6.ResumeLayout(false);
			this.customPanel6.PerformLayout();
			this.calcSignalBandwidth.ResumeLayout(false);
			this.calcSignalBandwidth.PerformLayout();
			this.calcStepSize.ResumeLayout(false);
			this.calcStepSize.PerformLayout();
			this.calcMaxSepAllFrequencies.ResumeLayout(false);
			this.calcMaxSepAllFrequencies.PerformLayout();
			this.calc3Tx3rdIntermods.ResumeLayout(false);
			this.calc3Tx3rdIntermods.PerformLayout();
			this.calc2Tx3rdIntermods.ResumeLayout(false);
			this.calc2Tx3rdIntermods.PerformLayout();
			this.calcMaxSep3TxFrequencies.ResumeLayout(false);
			this.calcMaxSep3TxFrequencies.PerformLayout();
			this.calc2Tx5thIntermods.ResumeLayout(false);
			this.calc2Tx5thIntermods.PerformLayout();
			this.customPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitLower.Panel1)).EndInit();
			this.splitLower.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitLower.Panel2)).EndInit();
			this.splitLower.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitLower)).EndInit();
			this.splitLower.ResumeLayout(false);
			this.customPanel3.ResumeLayout(false);
			this.customPanel4.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
