/*
 * This is the main window: a Krypton form with a menu strip above a CtlMainIMD control that fills
 * the rest of the form. Most menu actions either open a modal tool dialog or pass the click to the
 * handler of the same name on the static CtlMainIMD.m_MainForm instance, which holds the working
 * state. Which menu items are enabled follows state owned by CtlMainIMD and DataGlobals.
 * SetControlStates clears everything, then enables items by the selected navigator page and by
 * whether the generator is running. The form stays hidden until Load has set up the control, and
 * closing it ends the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using Gigasoft.ProEssentials;
using Gigasoft.ProEssentials.Enums;
using CalvaTro;
using ComponentFactory.Krypton.Toolkit;


namespace TortaLix
{
    public class frmMain_IMD : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// This is the designer container. Dispose releases the components registered with it, such
        /// as kryptonManager1.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnExitApp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnLockoutFrequencies;
        private System.Windows.Forms.ToolStripMenuItem mnuExportFrequencySet;
        private System.Windows.Forms.ToolStripMenuItem btnSaveToCommaDelimted;
        private System.Windows.Forms.ToolStripMenuItem btnSavePWSIASFormat;
        private System.Windows.Forms.ToolStripMenuItem btnSaveShureWWBFormat;
        private System.Windows.Forms.ToolStripMenuItem btnSaveToXmlFile;
        private System.Windows.Forms.ToolStripMenuItem btnCreateReport;
        private System.Windows.Forms.ToolStripMenuItem btnOpenReport;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem btnOnlineHelp;
        private System.Windows.Forms.ToolStripMenuItem btnCheckForUpdates;
        private System.Windows.Forms.ToolStripMenuItem btnAboutIntermodAssist;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem btnHidden;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem btnOpenProfile;
        private System.Windows.Forms.ToolStripMenuItem btnCreateProfile;
        private System.Windows.Forms.ToolStripMenuItem btnRankOrSortFrequencies;
        private System.Windows.Forms.ToolStripMenuItem btnChannelBands;
        /// <summary>
        /// This is the hosted main control. The code in this form reaches its state through the
        /// static CtlMainIMD.m_MainForm, not through this field.
        /// </summary>
        private CtlMainIMD ctlMainIMD1;
        private System.Windows.Forms.ToolStripMenuItem btnReservedFrequencies;
        private System.Windows.Forms.ToolStripMenuItem btnExcludeFrequencies;
        private System.Windows.Forms.ToolStripMenuItem btnLockoutDTVChannels;
        private System.Windows.Forms.ToolStripMenuItem btnLocalHelp;

        /// <summary>
        /// Passes the flag to the main control, then turns all six export and report items off. It
        /// copies bEnabled onto them only when DataGlobals holds at least one compatible frequency.
        /// </summary>
        public void SetSaveControls(bool bEnabled)
        {
            CtlMainIMD.m_MainForm.SetSaveControls(bEnabled);

            btnSaveToCommaDelimted.Enabled = false;
            btnSavePWSIASFormat.Enabled = false;
            btnSaveShureWWBFormat.Enabled = false;
            btnSaveToXmlFile.Enabled = false;
            btnCreateReport.Enabled = false;
            btnOpenReport.Enabled = false;

            // Example: with an empty list, SetSaveControls(true) still leaves all six items
            // disabled, because only this branch applies bEnabled.
            if (DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count() > 0)
            {
                btnSaveToCommaDelimted.Enabled = bEnabled;
                btnSavePWSIASFormat.Enabled = bEnabled;
                btnSaveShureWWBFormat.Enabled = bEnabled;
                btnSaveToXmlFile.Enabled = bEnabled;
                btnCreateReport.Enabled = bEnabled;
                btnOpenReport.Enabled = bEnabled;
            }
        }

        /// <summary>
        /// Only passes the flag on. This form has no menu items of its own in the common group.
        /// </summary>
        public void SetCommonControls(bool bEnabled)
        {
            CtlMainIMD.m_MainForm.SetCommonControls(bEnabled);
        }

        /// <summary>
        /// Turns off the main control's items, every save and export item, five Tools items and the
        /// common group. SetControlStates uses this as its starting point.
        /// </summary>
        public void DisableAllControls()
        {
            CtlMainIMD.m_MainForm.DisableAllControls();

            SetSaveControls(false);

            // The lockout DTV, profile, help and exit items are not touched here, so no mode
            // change disables them.
            btnLockoutFrequencies.Enabled = false;
            btnRankOrSortFrequencies.Enabled = false;
            btnChannelBands.Enabled = false;
            btnReservedFrequencies.Enabled = false;
            btnExcludeFrequencies.Enabled = false;

            SetCommonControls(false);
        }

        /// <summary>
        /// Rebuilds every menu state from scratch. It first runs DisableAllControls and the main
        /// control's own SetControlStates, then, if no generator is running, enables items for the
        /// selected navigator page. Example: on the generate page it enables the common and save
        /// controls plus lockout, rank/sort and channel bands. On the smart trace page it enables
        /// five Tools items and the save controls, but not the common controls.
        /// </summary>
        public void SetControlStates()
        {
            DisableAllControls();
            CtlMainIMD.m_MainForm.SetControlStates();

            if (!CtlMainIMD.IsGeneratorRunning)
            {
                // If the grid control does not exist yet, this returns with everything left
                // disabled.
                if (CtlMainIMD.OurGridCtrl == null) return;

                CtlMainIMD.OurGridCtrl.Selectable = false;
                // The smart set, smart trace and smart import pages keep the common controls off;
                // every other page turns them on here.
                if ((CtlMainIMD.m_MainForm.navWhichMode.SelectedPage != CtlMainIMD.m_MainForm.pageSmartSet) &&
                    (CtlMainIMD.m_MainForm.navWhichMode.SelectedPage != CtlMainIMD.m_MainForm.pageSmartTrace) &&
                    (CtlMainIMD.m_MainForm.navWhichMode.SelectedPage != CtlMainIMD.m_MainForm.pageSmartImport))
                {
                    SetCommonControls(true);
                }

                SetSaveControls(true);

                if (CtlMainIMD.m_MainForm.navWhichMode.SelectedPage == CtlMainIMD.m_MainForm.pageGenerate)
                {
                    btnLockoutFrequencies.Enabled = true;
                    btnRankOrSortFrequencies.Enabled = true;
                    btnChannelBands.Enabled = true;
                }
                else if (CtlMainIMD.m_MainForm.navWhichMode.SelectedPage == CtlMainIMD.m_MainForm.pageValidate)
                {
                    // On the validate page the common controls are turned off again unless the
                    // imported file name has at least three characters. For example, an empty
                    // string has length 0 and disables them.
                    if(CtlMainIMD.ImportedPAWS4400XmlFile.Length < 3) SetCommonControls(false);

                    btnRankOrSortFrequencies.Enabled = true;
                }
                else if (CtlMainIMD.m_MainForm.navWhichMode.SelectedPage == CtlMainIMD.m_MainForm.pageSpectrumTrace)
                {
                    btnLockoutFrequencies.Enabled = true;
                    btnRankOrSortFrequencies.Enabled = true;
                    btnChannelBands.Enabled = true;
                    btnReservedFrequencies.Enabled = true;
                    btnExcludeFrequencies.Enabled = true;
                }
                else if (CtlMainIMD.m_MainForm.navWhichMode.SelectedPage == CtlMainIMD.m_MainForm.pageSmartTrace)
                {
                    btnLockoutFrequencies.Enabled = true;
                    btnRankOrSortFrequencies.Enabled = true;
                    btnChannelBands.Enabled = true;
                    btnReservedFrequencies.Enabled = true;
                    btnExcludeFrequencies.Enabled = true;
                }
                else if (CtlMainIMD.m_MainForm.navWhichMode.SelectedPage == CtlMainIMD.m_MainForm.pageSmartSet)
                {
                    // Smart set and smart import enable the same four items as the trace pages,
                    // but leave rank/sort off.
                    btnLockoutFrequencies.Enabled = true;
                    btnChannelBands.Enabled = true;
                    btnReservedFrequencies.Enabled = true;
                    btnExcludeFrequencies.Enabled = true;
                }
                else if (CtlMainIMD.m_MainForm.navWhichMode.SelectedPage == CtlMainIMD.m_MainForm.pageSmartImport)
                {
                    btnLockoutFrequencies.Enabled = true;
                    btnChannelBands.Enabled = true;
                    btnReservedFrequencies.Enabled = true;
                    btnExcludeFrequencies.Enabled = true;
                }
            }
            else
            {
                // While the generator runs, only grid selection is changed; every menu item stays
                // disabled from the first step.
                CtlMainIMD.OurGridCtrl.Selectable = false;
            }
        }

        /// <summary>
        /// Sets the shared app-name string before building the controls, so CtlMainIMD already has
        /// it during construction. It also makes the hidden Tools item invisible.
        /// </summary>
        public frmMain_IMD()
        {
            CtlMainIMD.OurAppName = "IntermodAssist";
            InitializeComponent();
            // Publishes the menu strip through a static field. This must come after
            // InitializeComponent, which creates menuStrip1.
            CtlMainIMD.MainMenuStrip = menuStrip1;

            btnHidden.Visible = false;

            // The form starts minimized and fully transparent, so nothing shows until Load has set
            // up the main control.
            this.WindowState = FormWindowState.Minimized;
            this.Opacity = 0;
        }

        private void frmMain_IMD_Shown(object sender, EventArgs e)
        {
            // Asks the Krypton form to repaint, with layout, once the form first appears.
            PerformNeedPaint(true);
        }

        private void frmMain_IMD_Activated(object sender, EventArgs e)
        {
            CtlMainIMD.m_MainForm.CtlMainIMD_Activated();
        }

        private void frmMain_IMD_Load(object sender, EventArgs e)
        {
            // The main control's load runs first, then the form is maximized, and only then does
            // InitDimensions run, so it works against the maximized size.
            CtlMainIMD.m_MainForm.CtlMainIMD_Load();

            this.WindowState = FormWindowState.Maximized;
            CtlMainIMD.m_MainForm.InitDimensions();

            // Any Opacity value of 1 or more gives full opacity, so this undoes the zero set in
            // the constructor.
            this.Opacity = 100;
            this.BringToFront();
        }

        /// <summary>
        /// Shared scratch buffer for GetData32. Each call overwrites it, so callers must read the
        /// values before the next call.
        /// </summary>
        static Int32[] s_dataCopy32 = new Int32[42000];

        /// <summary>
        /// Copies the Int32 payload of a COPYDATASTRUCT into s_dataCopy32 and returns how many
        /// values were copied, or 0 on failure.
        /// </summary>
        private static Int32 GetData32(WIN32.COPYDATASTRUCT cds)
        {
            Int32 iValues = 0;
            try
            {
                // cbData is a byte count at 4 bytes per Int32, so 400 bytes gives 100 values. A
                // trailing partial value is dropped, so 402 bytes also gives 100.
                iValues = cds.cbData / 4;
                // More than 28000 values asserts and copies nothing, which keeps the copy inside
                // the 42000-entry buffer.
                if (iValues > 28000)
                {
                    Trace.Assert(false);
                    return 0;
                }
                Marshal.Copy(cds.lpData, s_dataCopy32, 0, iValues);
            }
            catch (Exception ex)
            {
                // Any marshalling error is logged and asserted, and the method reports 0 values.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                Trace.Assert(false);
                return 0;
            }
            return iValues;
        }

        private void frmMain_IMD_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Lets the main control finish its own closing work, then ends the whole process with
            // exit code 1, whatever other windows or threads are open.
            CtlMainIMD.m_MainForm.CtlMainIMD_FormClosed();
            Environment.Exit(1);
        }

        private void btnExitApp_Click(object sender, EventArgs e)
        {
            // Exit calls the close handler directly with null sender and args; that handler reads
            // neither.
            frmMain_IMD_FormClosed(null, null);
        }

        private void btnOnlineHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception here is logged and swallowed, so a help failure does not reach the
                // user.
                CalvaTro.Online.AccessOnlineHelp();
            }
            catch (Exception ex)
            {
                CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                return;
            }
        }

        private void btnLocalHelp_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file is expected next to the executable. If it is missing, an error box
                // is shown and ShowHelp is not called.
                string strHelpFile = Application.StartupPath + "\\IntermodAssist.chm";
                if (!System.IO.File.Exists(strHelpFile))
                {
                    KryptonMessageBox.Show("Sorry -- the file " + strHelpFile + " could not be found.", "ERROR -- File Not Found",
                       System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                    return;
                }

                System.Windows.Forms.Help.ShowHelp(this, strHelpFile);
            }
            catch (Exception ex)
            {
                CalvaTro.DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                return;
            }
        }

        private void btnCheckForUpdates_Click(object sender, EventArgs e)
        {
            // The version of the running assembly is passed to the update dialog.
            Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            Form frm = new CalvaTro.frmCheckForNewVersion("Intermod Assist", v, Color.DimGray);

            // TopMost keeps the modal dialog above the maximized main form.
            frm.TopMost = true;
            frm.ShowDialog();
        }

        private void btnAboutIntermodAssist_Click(object sender, EventArgs e)
        {
            frmAbout aboutBox = new frmAbout();
            aboutBox.ShowDialog();
        }

        public void btnLockoutFrequencies_Click(object sender, EventArgs e)
        {
            // Each Tools item builds a new modal dialog per click. This handler and
            // btnChannelBands_Click are public, so other classes can open these dialogs directly.
            frmLockout frm = new frmLockout();
            frm.ShowDialog();
        }

        private void btnLockoutDTVChannels_Click(object sender, EventArgs e)
        {
            frmLockoutDTVChannels frm = new frmLockoutDTVChannels();
            frm.ShowDialog();
        }

        private void btnReservedFrequencies_Click(object sender, EventArgs e)
        {
            frmReserved frm = new frmReserved();
            frm.ShowDialog();
        }

        private void btnExcludeFrequencies_Click(object sender, EventArgs e)
        {
            frmExcluded frm = new frmExcluded();
            frm.ShowDialog();
        }

        private void btnHidden_Click(object sender, EventArgs e)
        {
            frmHidden frm = new frmHidden();
            frm.ShowDialog();
        }

        private void btnRankOrSortFrequencies_Click(object sender, EventArgs e)
        {
            frmRankSort frm = new frmRankSort();
            frm.ShowDialog();
        }

        public void btnChannelBands_Click(object sender, EventArgs e)
        {
            frmChannelBands frm = new frmChannelBands();
            frm.ShowDialog();
        }

        private void btnCreateReport_Click(object sender, EventArgs e)
        {
            // The file and export items only pass their sender and args to the matching handlers
            // on the shared main control.
            CtlMainIMD.m_MainForm.btnCreateReport_Click(sender, e);
        }

        private void btnOpenReport_Click(object sender, EventArgs e)
        {
            CtlMainIMD.m_MainForm.btnOpenReport_Click(sender, e);
        }

        private void btnOpenProfile_Click(object sender, EventArgs e)
        {
            CtlMainIMD.m_MainForm.btnOpenProfile_Click(sender, e);
        }

        private void btnCreateProfile_Click(object sender, EventArgs e)
        {
            CtlMainIMD.m_MainForm.btnCreateProfile_Click(sender, e);
        }

        private void btnSaveToCommaDelimted_Click(object sender, EventArgs e)
        {
            CtlMainIMD.m_MainForm.btnSaveToCommaDelimted_Click(sender, e);
        }

        private void btnSavePWSIASFormat_Click(object sender, EventArgs e)
        {
            CtlMainIMD.m_MainForm.btnSavePWSIASFormat_Click(sender, e);
        }

        private void btnSaveShureWWBFormat_Click(object sender, EventArgs e)
        {
            CtlMainIMD.m_MainForm.btnSaveShureWWBFormat_Click(sender, e);
        }

        private void btnSaveToXmlFile_Click(object sender, EventArgs e)
        {
            // Routes to the main control's XML export handler, whose name differs from this
            // item's.
            CtlMainIMD.m_MainForm.btnSaveToPAWS4400XmlFile_Click(sender, e);
        }

        /// <summary>
        /// Runs each time the export menu opens and recomputes the four export items from the list
        /// count alone. So an item turned off by SetSaveControls(false) is enabled again here
        /// whenever the list is not empty. The report items are left as they are.
        /// </summary>
        private void mnuExportFrequencySet_DropDownOpening(object sender, EventArgs e)
        {
            if (DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count() > 0)
            {
                btnSaveToCommaDelimted.Enabled = true;
                btnSavePWSIASFormat.Enabled = true;
                btnSaveShureWWBFormat.Enabled = true;
                btnSaveToXmlFile.Enabled = true;
            }
            else
            {
                btnSaveToCommaDelimted.Enabled = false;
                btnSavePWSIASFormat.Enabled = false;
                btnSaveShureWWBFormat.Enabled = false;
                btnSaveToXmlFile.Enabled = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container's components before the base class disposes the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain_IMD));
            this.kryptonManager1 = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateReport = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOpenReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnOpenProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCreateProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnExitApp = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLockoutFrequencies = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLockoutDTVChannels = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReservedFrequencies = new System.Windows.Forms.ToolStripMenuItem();
            this.btnExcludeFrequencies = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRankOrSortFrequencies = new System.Windows.Forms.ToolStripMenuItem();
            this.btnChannelBands = new System.Windows.Forms.ToolStripMenuItem();
            this.btnHidden = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportFrequencySet = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSaveToCommaDelimted = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSavePWSIASFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSaveShureWWBFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSaveToXmlFile = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnOnlineHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.btnLocalHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnAboutIntermodAssist = new System.Windows.Forms.ToolStripMenuItem();
            this.ctlMainIMD1 = new CtlMainIMD();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonManager1
            // 
            this.kryptonManager1.GlobalAllowFormChrome = false;
            this.kryptonManager1.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2010Black;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Gray;
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.mnuExportFrequencySet,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnCreateReport,
            this.btnOpenReport,
            this.toolStripSeparator3,
            this.btnOpenProfile,
            this.btnCreateProfile,
            this.toolStripSeparator1,
            this.btnExitApp});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // btnCreateReport
            // 
            this.btnCreateReport.Name = "btnCreateReport";
            this.btnCreateReport.Size = new System.Drawing.Size(179, 22);
            this.btnCreateReport.Text = "&Create PDF Report...";
            this.btnCreateReport.Click += new System.EventHandler(this.btnCreateReport_Click);
            // 
            // btnOpenReport
            // 
            this.btnOpenReport.Name = "btnOpenReport";
            this.btnOpenReport.Size = new System.Drawing.Size(179, 22);
            this.btnOpenReport.Text = "&Open PDF Report...";
            this.btnOpenReport.Click += new System.EventHandler(this.btnOpenReport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(176, 6);
            // 
            // btnOpenProfile
            // 
            this.btnOpenProfile.Name = "btnOpenProfile";
            this.btnOpenProfile.Size = new System.Drawing.Size(179, 22);
            this.btnOpenProfile.Text = "Open Profile...";
            this.btnOpenProfile.Click += new System.EventHandler(this.btnOpenProfile_Click);
            // 
            // btnCreateProfile
            // 
            this.btnCreateProfile.Name = "btnCreateProfile";
            this.btnCreateProfile.Size = new System.Drawing.Size(179, 22);
            this.btnCreateProfile.Text = "Create Profile...";
            this.btnCreateProfile.Click += new System.EventHandler(this.btnCreateProfile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(176, 6);
            // 
            // btnExitApp
            // 
            this.btnExitApp.Name = "btnExitApp";
            this.btnExitApp.Size = new System.Drawing.Size(179, 22);
            this.btnExitApp.Text = "E&xit";
            this.btnExitApp.Click += new System.EventHandler(this.btnExitApp_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnLockoutFrequencies,
            this.btnLockoutDTVChannels,
            this.btnReservedFrequencies,
            this.btnExcludeFrequencies,
            this.btnRankOrSortFrequencies,
            this.btnChannelBands,
            this.btnHidden});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.optionsToolStripMenuItem.Text = "&Tools";
            // 
            // btnLockoutFrequencies
            // 
            this.btnLockoutFrequencies.Name = "btnLockoutFrequencies";
            this.btnLockoutFrequencies.Size = new System.Drawing.Size(225, 22);
            this.btnLockoutFrequencies.Text = "Lock&out Frequency Ranges...";
            this.btnLockoutFrequencies.Click += new System.EventHandler(this.btnLockoutFrequencies_Click);
            // 
            // btnLockoutDTVChannels
            // 
            this.btnLockoutDTVChannels.Name = "btnLockoutDTVChannels";
            this.btnLockoutDTVChannels.Size = new System.Drawing.Size(225, 22);
            this.btnLockoutDTVChannels.Text = "Lockout &DTV Channels...";
            this.btnLockoutDTVChannels.Click += new System.EventHandler(this.btnLockoutDTVChannels_Click);
            // 
            // btnReservedFrequencies
            // 
            this.btnReservedFrequencies.Name = "btnReservedFrequencies";
            this.btnReservedFrequencies.Size = new System.Drawing.Size(225, 22);
            this.btnReservedFrequencies.Text = "&Reserved Frequencies...";
            this.btnReservedFrequencies.Click += new System.EventHandler(this.btnReservedFrequencies_Click);
            // 
            // btnExcludeFrequencies
            // 
            this.btnExcludeFrequencies.Name = "btnExcludeFrequencies";
            this.btnExcludeFrequencies.Size = new System.Drawing.Size(225, 22);
            this.btnExcludeFrequencies.Text = "E&xclude Frequencies...";
            this.btnExcludeFrequencies.Click += new System.EventHandler(this.btnExcludeFrequencies_Click);
            // 
            // btnRankOrSortFrequencies
            // 
            this.btnRankOrSortFrequencies.Name = "btnRankOrSortFrequencies";
            this.btnRankOrSortFrequencies.Size = new System.Drawing.Size(225, 22);
            this.btnRankOrSortFrequencies.Text = "R&ank or Sort Frequencies...";
            this.btnRankOrSortFrequencies.Click += new System.EventHandler(this.btnRankOrSortFrequencies_Click);
            // 
            // btnChannelBands
            // 
            this.btnChannelBands.Name = "btnChannelBands";
            this.btnChannelBands.Size = new System.Drawing.Size(225, 22);
            this.btnChannelBands.Text = "&Channel Bands...";
            this.btnChannelBands.Click += new System.EventHandler(this.btnChannelBands_Click);
            // 
            // btnHidden
            // 
            this.btnHidden.Name = "btnHidden";
            this.btnHidden.Size = new System.Drawing.Size(225, 22);
            this.btnHidden.Text = "&Hidden...";
            this.btnHidden.Click += new System.EventHandler(this.btnHidden_Click);
            // 
            // mnuExportFrequencySet
            // 
            this.mnuExportFrequencySet.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveToCommaDelimted,
            this.btnSavePWSIASFormat,
            this.btnSaveShureWWBFormat,
            this.btnSaveToXmlFile});
            this.mnuExportFrequencySet.Name = "mnuExportFrequencySet";
            this.mnuExportFrequencySet.Size = new System.Drawing.Size(129, 20);
            this.mnuExportFrequencySet.Text = "E&xport Frequency Set";
            this.mnuExportFrequencySet.DropDownOpening += new System.EventHandler(this.mnuExportFrequencySet_DropDownOpening);
            // 
            // btnSaveToCommaDelimted
            // 
            this.btnSaveToCommaDelimted.Name = "btnSaveToCommaDelimted";
            this.btnSaveToCommaDelimted.Size = new System.Drawing.Size(215, 22);
            this.btnSaveToCommaDelimted.Text = "To Comma-Delimited File";
            this.btnSaveToCommaDelimted.Click += new System.EventHandler(this.btnSaveToCommaDelimted_Click);
            // 
            // btnSavePWSIASFormat
            // 
            this.btnSavePWSIASFormat.Name = "btnSavePWSIASFormat";
            this.btnSavePWSIASFormat.Size = new System.Drawing.Size(215, 22);
            this.btnSavePWSIASFormat.Text = "To PWS IAS Format";
            this.btnSavePWSIASFormat.Click += new System.EventHandler(this.btnSavePWSIASFormat_Click);
            // 
            // btnSaveShureWWBFormat
            // 
            this.btnSaveShureWWBFormat.Name = "btnSaveShureWWBFormat";
            this.btnSaveShureWWBFormat.Size = new System.Drawing.Size(215, 22);
            this.btnSaveShureWWBFormat.Text = "To Shure WWB Format";
            this.btnSaveShureWWBFormat.Click += new System.EventHandler(this.btnSaveShureWWBFormat_Click);
            // 
            // btnSaveToXmlFile
            // 
            this.btnSaveToXmlFile.Name = "btnSaveToXmlFile";
            this.btnSaveToXmlFile.Size = new System.Drawing.Size(215, 22);
            this.btnSaveToXmlFile.Text = "To PAWS4400 XML Format";
            this.btnSaveToXmlFile.Click += new System.EventHandler(this.btnSaveToXmlFile_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnOnlineHelp,
            this.btnLocalHelp,
            this.btnCheckForUpdates,
            this.toolStripSeparator2,
            this.btnAboutIntermodAssist});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // btnOnlineHelp
            // 
            this.btnOnlineHelp.Name = "btnOnlineHelp";
            this.btnOnlineHelp.Size = new System.Drawing.Size(192, 22);
            this.btnOnlineHelp.Text = "Web &Help...";
            this.btnOnlineHelp.Click += new System.EventHandler(this.btnOnlineHelp_Click);
            // 
            // btnLocalHelp
            // 
            this.btnLocalHelp.Name = "btnLocalHelp";
            this.btnLocalHelp.Size = new System.Drawing.Size(192, 22);
            this.btnLocalHelp.Text = "&Local Help...";
            this.btnLocalHelp.Click += new System.EventHandler(this.btnLocalHelp_Click);
            // 
            // btnCheckForUpdates
            // 
            this.btnCheckForUpdates.Name = "btnCheckForUpdates";
            this.btnCheckForUpdates.Size = new System.Drawing.Size(192, 22);
            this.btnCheckForUpdates.Text = "Check For &Updates...";
            this.btnCheckForUpdates.Click += new System.EventHandler(this.btnCheckForUpdates_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(189, 6);
            // 
            // btnAboutIntermodAssist
            // 
            this.btnAboutIntermodAssist.Name = "btnAboutIntermodAssist";
            this.btnAboutIntermodAssist.Size = new System.Drawing.Size(192, 22);
            this.btnAboutIntermodAssist.Text = "&About Intermod Assist";
            this.btnAboutIntermodAssist.Click += new System.EventHandler(this.btnAboutIntermodAssist_Click);
            // 
            // ctlMainIMD1
            // 
            this.ctlMainIMD1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlMainIMD1.Location = new System.Drawing.Point(0, 24);
            this.ctlMainIMD1.Margin = new System.Windows.Forms.Padding(4);
            this.ctlMainIMD1.Name = "ctlMainIMD1";
            this.ctlMainIMD1.Size = new System.Drawing.Size(1016, 726);
            this.ctlMainIMD1.TabIndex = 1;
            // 
            // frmMain_IMD
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1016, 750);
            this.Controls.Add(this.ctlMainIMD1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain_IMD";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Black;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Intermod Assist -- Intermodulation Calculator And Frequency Coordination          www.vendor.example";
            this.Activated += new System.EventHandler(this.frmMain_IMD_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_IMD_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_IMD_Load);
            this.Shown += new System.EventHandler(this.frmMain_IMD_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
