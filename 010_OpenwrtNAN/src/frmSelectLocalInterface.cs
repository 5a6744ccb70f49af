/*
 * Lets the user confirm a local network adapter that has the configured static address, then
 * connects to the diagnostic AP and records what it learns in OpenwrtGlobals. The constructor sets
 * up firewall rules for two TCP ports. If any firewall step fails, it sets a flag that makes the
 * Load handler close the form. Load fills the grid with the matching adapters, selects the first
 * row and copies its address into SelectedInterface. Connect runs a fixed series of checks and
 * queries against the AP address, advancing a progress bar and sleeping between steps, and ends
 * the dialog with OK. Cancel ends it with Cancel and Demo Mode with Ignore.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;

using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;

using CalvaTro;
using GridNAN;


namespace OpenwrtNAN
{
    public partial class frmSelectLocalInterface : KryptonForm
    {
        /// <summary>
        /// Static reference to the most recently constructed instance, assigned in the constructor.
        /// </summary>
        static public frmSelectLocalInterface m_TheForm = null;
        /// <summary>
        /// dv and dt are taken from the grid control. Load adds rows through dt and selects them
        /// through dv, so both must refer to the grid's own table and view.
        /// </summary>
        ComponentFactory.Krypton.Toolkit.KryptonDataGridView dv;
        DataTable dt;
        /// <summary>
        /// Set by the constructor when a firewall step fails; the constructor only hides the form,
        /// and Load checks this flag first and closes it.
        /// </summary>
        private bool m_bCloseOnLoad = false;

        /// <summary>
        /// The static settings below are shared by every instance through the public properties, so
        /// a value set once persists for later forms. Load keeps only adapters whose IP string
        /// equals this value exactly.
        /// </summary>
        private static string s_strStaticIPAddrForLocalInterface = "10.0.0.35";
        private static string s_strSelectedInterface = "0.0.0.0";
        /// <summary>
        /// Overwritten from each constructor's argument; Load hides the Demo Mode button when it is
        /// false.
        /// </summary>
        private static bool s_bIsDemoModeSupported = true;
        /// <summary>
        /// The AP address that every step of Connect is run against.
        /// </summary>
        private static string s_strDefaultIpAddrWifiBuilder = "10.0.0.100";
        private static string s_strRootPassword = "admin";

        /// <summary>
        /// These static accessors read and write the shared fields directly; they do no validation.
        /// </summary>
        public static string OurStaticIPAddrForLocalInterface
        {
            get { return s_strStaticIPAddrForLocalInterface; }
            set { s_strStaticIPAddrForLocalInterface = value; }
        }

        public static string SelectedInterface 
        { 
            get { return s_strSelectedInterface; }
            set { s_strSelectedInterface = value; }
        }

        public static bool IsDemoModeSupported
        {
            get { return s_bIsDemoModeSupported; }
            set { s_bIsDemoModeSupported = value; }
        }

        public static string DefaultIpAddrWifiBuilder
        {
            get { return s_strDefaultIpAddrWifiBuilder; }
            set { s_strDefaultIpAddrWifiBuilder = value; }
        }

        public static string RootPassword
        {
            get { return s_strRootPassword; }
            set { s_strRootPassword = value; }
        }

        public frmSelectLocalInterface(bool bShowDemoModeButton)
        {
            // Must run before dv and dt are read, because ctrlGrid is created inside
            // InitializeComponent.
            InitializeComponent();

            dv = ctrlGrid.OurDataView;
            dt = ctrlGrid.OurDataTable;

            m_TheForm = this;
            // Stored in a static field, so the latest constructor call decides this for every
            // reader.
            IsDemoModeSupported = bShowDemoModeButton;

            // Firewall rules are handled only while the firewall is on. Each port is first opened
            // and then checked for being allowed, and any failure closes the form once it
            // loads.
            if(FireWall.IsFirewallEnabled())
            {
                // Opens TCP 7561 for all scopes and IP versions. Each failure returns at once, so
                // if 7561 fails, port 7560 is never touched.
                if (!FireWall.GloballyOpenPort("WifiBuilder-DaqServer", 7561,
                    NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL,
                    NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP,
                    NetFwTypeLib.NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY))
                {
                    KryptonMessageBox.Show(string.Format("Port {0} is blocked by Windows' Firewall. The application uses this port to communicate with the diagnostic access point.  It will be necessary to configure the Firewall to allow remote TCP access to this port.  Here is a link you might find helpful:\n\nhttp://windows.microsoft.com/en-us/windows/open-port-windows-firewall#1TC=windows-7\n\nAlternatively, you can also disable the Windows firewall.", 7561), "Port Blocked By Windows' Firewall", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Hide();
                    m_bCloseOnLoad = true;
                    return;
                }

                // This allowed check is separate from the result of opening the port; failing
                // either one ends setup in the same way.
                if(!FireWall.IsPortAllowed(7561))
                {
                    KryptonMessageBox.Show(string.Format("Port {0} is blocked by Windows' Firewall. The application uses this port to communicate with the diagnostic access point.  It will be necessary to configure the Firewall to allow remote TCP access to this port.  Here is a link you might find helpful:\n\nhttp://windows.microsoft.com/en-us/windows/open-port-windows-firewall#1TC=windows-7\n\nAlternatively, you can also disable the Windows firewall.", 7561), "Port Blocked By Windows' Firewall", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Hide();
                    m_bCloseOnLoad = true;
                    return;
                }



                // The same open-then-verify sequence, repeated for TCP 7560.
                if (!FireWall.GloballyOpenPort("WifiBuilder-DbgMsgServer", 7560,
                    NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL,
                    NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP,
                    NetFwTypeLib.NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY))
                {
                    KryptonMessageBox.Show(string.Format("Port {0} is blocked by Windows' Firewall. The application uses this port to communicate with the diagnostic access point.  It will be necessary to configure the Firewall to allow remote TCP access to this port.  Here is a link you might find helpful:\n\nhttp://windows.microsoft.com/en-us/windows/open-port-windows-firewall#1TC=windows-7\n\nAlternatively, you can also disable the Windows firewall.", 7560), "Port Blocked By Windows' Firewall", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Hide();
                    m_bCloseOnLoad = true;
                    return;
                }

                if(!FireWall.IsPortAllowed(7560))
                {
                    KryptonMessageBox.Show(string.Format("Port {0} is blocked by Windows' Firewall. The application uses this port to communicate with the diagnostic access point.  It will be necessary to configure the Firewall to allow remote TCP access to this port.  Here is a link you might find helpful:\n\nhttp://windows.microsoft.com/en-us/windows/open-port-windows-firewall#1TC=windows-7\n\nAlternatively, you can also disable the Windows firewall.", 7560), "Port Blocked By Windows' Firewall", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Hide();
                    m_bCloseOnLoad = true;
                    return;
                }
            }


        }

        private void frmSelectLocalInterface_Load(object sender, EventArgs e)
        {
            // Runs before anything else so that a firewall failure from the constructor closes the
            // form before the adapter list is built.
            if (m_bCloseOnLoad)
            {
                this.Close();
                return;
            }

            // Clicking a cell in the grid then updates SelectedInterface through ctrlGrid_Click.
            ctrlGrid.Callback_CellClick = new GridDelegate_CellClick(ctrlGrid_Click);

            ArrayList arrList = new ArrayList();
            arrList.Clear();

            AdapterMgr mgr = new AdapterMgr();
            // Fills arrList with AdapterInfo entries; the count it returns is stored globally,
            // even though only matching adapters reach the grid.
            OpenwrtGlobals.Count_ListOfInterfaces = mgr.GetListOfLocalAdapters_Version2(arrList);

            try
            {
                ctrlGrid.ClearTable();

                // Counts adapters whose IP matches the static address; any other adapter is
                // skipped and never shown.
                int iStaticRowSelect = 0;
                foreach (AdapterInfo ai in arrList)
                {
                    string sFriendlyName = "";
                    string sDescription = "";
                    string sPhysicalAddr = "";
                    string sInterface = "";

                    if (ai.IPAddress == OurStaticIPAddrForLocalInterface)
                    {
                       sFriendlyName = ai.FriendlyName.ToString();
                       sDescription = ai.Description.ToString();
                       sPhysicalAddr = ai.PhysicalAddress.ToString();
                       sInterface = ai.IPAddress.ToString();

                        try
                        {
                            // Column order is friendly name, description, MAC, IP. ctrlGrid_Click
                            // reads the IP from index 3, so this order must stay.
                            dt.Rows.Add(sFriendlyName, sDescription, sPhysicalAddr, sInterface);
                        }
                        catch (Exception)
                        {
                            ;
                        }
                        iStaticRowSelect++;
                    }
                }

                // With no matching adapter, Load shows the error, sets the demo-mode flag and
                // calls the main form's closed callback.
                if (iStaticRowSelect < 1)
                {
                    this.Hide();
                    this.Close();
                    KryptonMessageBox.Show("Sorry -- please verify that a local ethernet interface has been configured to use a static IP address of: 10.0.0.35.\n\nThe application will now exit...\n\n", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    OpenwrtGlobals.RunInDemoMode = true;
                    OpenwrtGlobals.Callback_frmMain_FormClosed(null, null);
                    return;
                }
                // The first matching row is always preselected, even when several adapters match.
                dv.Rows[0].Selected = true;
                SelectedInterface = OurStaticIPAddrForLocalInterface;

                // Passes nulls because ctrlGrid_Click ignores its arguments; it only scans the
                // rows for the selected one.
                ctrlGrid_Click(null, null);
            }
            catch (Exception)
            {
            }


            // Hides Demo Mode and closes the gap. Cancel first takes Demo Mode's spot, then the
            // two buttons shift 75 px toward each other: Connect moves from X 152 to 227, and
            // Cancel from 517 to 442.
            if (!IsDemoModeSupported)
            {
                this.btnDemoMode.Enabled = false;
                this.btnDemoMode.Visible = false;
                this.btnCancel.Location = this.btnDemoMode.Location;
                this.btnConnect.Location = new System.Drawing.Point(this.btnConnect.Location.X + 75, this.btnConnect.Location.Y);
                this.btnCancel.Location = new System.Drawing.Point(this.btnCancel.Location.X - 75, this.btnCancel.Location.Y);
            }

            // Makes sure the dialog is restored, in front and enabled after loading.
            WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Enabled = true;

        }

        private void ctrlGrid_Click(object sender, DataGridViewCellEventArgs e)
        {
            // Every row is checked, so if several rows are selected, the last one wins.
            foreach (DataGridViewRow r in dv.Rows)
            {
                if (r.Selected)
                {
                    SelectedInterface = r.Cells[3].Value.ToString();
                }
            }
        }

        /// <summary>
        /// Increment clamps at Maximum. Refresh is needed because the sleep blocks the UI thread,
        /// so the bar would not repaint otherwise.
        /// </summary>
        private void IncrementProgressBar(int iDelay)
        {
            progLogin.Increment(progLogin.Step);
            progLogin.Refresh();
            System.Threading.Thread.Sleep(iDelay);
        }

        /// <summary>
        /// Sets the bar back to empty; it is called on each failure path and again in the finally
        /// block.
        /// </summary>
        private void ResetProgressBar()
        {
            progLogin.Value = 0;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            lblPleaseWait.Visible = true;
            lblPleaseWait.Refresh();

            // With Step 15 and Maximum 140, the bar reaches 135 after nine increments, and the
            // tenth increment caps it at 140. Each step also sleeps 500 ms, so a full successful
            // run takes over six seconds.
            IncrementProgressBar(500);
            try
            {
                try
                {
                    // Still at the initial value means no adapter was chosen, so the form closes
                    // without setting a DialogResult.
                    if (SelectedInterface.Equals("0.0.0.0"))
                    {
                        this.Hide();
                        this.Close();
                        return;
                    }
                }
                catch (Exception exTemp)
                {
                    KryptonMessageBox.Show(exTemp.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                try
                {
                    NandCommands nc = new NandCommands();

                    if (DefaultIpAddrWifiBuilder.Length > 7)
                    {
                        IncrementProgressBar(500);
                        if (!socklib.IsValidIPAddress(DefaultIpAddrWifiBuilder))
                        {
                            ResetProgressBar();
                            KryptonMessageBox.Show(
                                string.Format("{0} is not a valid IP address.", DefaultIpAddrWifiBuilder.ToString())
                                + "\n\n" + "The application will now exit...",
                                "ERROR -- Invalid IP Address",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            this.Hide();
                            this.Close();
                            DialogResult = DialogResult.Cancel;
                            OpenwrtGlobals.WifiBuilderIpAddress = DefaultIpAddrWifiBuilder;

                            return;
                        }

                        IncrementProgressBar(500);
                        // A short reachability test before the fuller ping below.
                        if (!Pinger.PingTest(DefaultIpAddrWifiBuilder, 100))
                        {
                            ResetProgressBar();
                            KryptonMessageBox.Show(
                                string.Format("{0} is not reachable via ICMP (i.e. ping)", DefaultIpAddrWifiBuilder) + "\n\n" + "The application will now exit...",
                                "ERROR -- Unreachable IP Address",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            this.Hide();
                            this.Close();
                            DialogResult = DialogResult.Cancel;
                            OpenwrtGlobals.WifiBuilderIpAddress = "0.0.0.0";

                            return;
                        }

                        IncrementProgressBar(500);
                        int iRetryCount = 1;
                        // The ping is sent from the global local static address to the AP; a
                        // negative return is treated as unreachable.
                        if (Pinger.PingHost(OpenwrtGlobals.OurLocalStaticIpAddress, DefaultIpAddrWifiBuilder, 256, iRetryCount, 2000) < 0)
                        {
                            ResetProgressBar();
                            KryptonMessageBox.Show(
                                string.Format("{0} is not reachable via ICMP (i.e. ping)", DefaultIpAddrWifiBuilder) + "\n\n" + "The application will now exit...?",
                                "ERROR -- Unreachable IP Address",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            this.Hide();
                            this.Close();
                            DialogResult = DialogResult.Cancel;
                            OpenwrtGlobals.WifiBuilderIpAddress = "0.0.0.0";

                            return;
                        }

                        IncrementProgressBar(500);
                        // Confirms that the remote daemon answers at this address before any
                        // further commands are sent.
                        if (!nc.nand_immid_server_is_running(DefaultIpAddrWifiBuilder))
                        {
                            ResetProgressBar();
                            KryptonMessageBox.Show(
                                string.Format("{0} is not a valid IP address for diagnostic AP or the remote IMMID daemon is not running.", DefaultIpAddrWifiBuilder) + "\n\n" + "The application will now exit...?",
                                "ERROR -- Not A Diagnostic AP",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            this.Hide();
                            this.Close();
                            DialogResult = DialogResult.Cancel;
                            OpenwrtGlobals.WifiBuilderIpAddress = "0.0.0.0";

                            return;
                        }

                        IncrementProgressBar(500);
                        // Requires wlan0 on the AP to be up; the channel query later also reads
                        // wlan0.
                        if (!nc.nand_wlan_is_up(DefaultIpAddrWifiBuilder, "wlan0"))
                        {
                            ResetProgressBar();
                            KryptonMessageBox.Show(
                                string.Format("The wlan0 interface on the diagnostic AP appears to be disabled.", DefaultIpAddrWifiBuilder) + "\n\n" + "The application will now exit...",
                                "ERROR -- wlan0 Interface Is Down",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            this.Hide();
                            this.Close();
                            DialogResult = DialogResult.Cancel;
                            OpenwrtGlobals.WifiBuilderIpAddress = "0.0.0.0";
                            return;
                        }

                        OpenwrtGlobals.WifiBuilderIpAddress = DefaultIpAddrWifiBuilder.ToString();

                        NandCommands nanCmds = new NandCommands();

                        IncrementProgressBar(500);
                        string inpBuff_machineType = "";
                        // A failed query stores "Unknown" rather than leaving any earlier value in
                        // place.
                        if (nc.nand_machine_type(ref inpBuff_machineType))
                        {
                            OpenwrtGlobals.AccessPointMachineType = inpBuff_machineType;
                        }
                        else
                        {
                            OpenwrtGlobals.AccessPointMachineType = "Unknown";
                        }

                        IncrementProgressBar(500);
                        string inpBuff_macAddr = "";

                        // A failed query stores an all-zero MAC string instead.
                        if (nc.nand_macaddr(ref inpBuff_macAddr))
                        {
                            OpenwrtGlobals.AccessPointMacAddr = inpBuff_macAddr;
                        }
                        else
                        {
                            OpenwrtGlobals.AccessPointMacAddr = "00:00:00:00:00:00";
                        }

                        // Reset to false first, so a true value left from an earlier connect
                        // cannot survive a failed check.
                        OpenwrtGlobals.IsValidWifiBuilderImage = false;
                        if (nc.nand_is_valid_image())
                        {
                            OpenwrtGlobals.IsValidWifiBuilderImage = true;
                        }

                        IncrementProgressBar(500);
                        DaqServer emc = DaqServer.Instance; // assures that the remote end is listening

                        IncrementProgressBar(500);
                        // Called without checking any result; a failure here does not stop the
                        // sequence.
                        nc.nand_set_maxtxbitspersec();

                        IncrementProgressBar(500);
                        string strNAN_Version;
                        strNAN_Version = "";

                        // Get NAN Version
                        nc.nand_query_nanversion(ref strNAN_Version);

                        // Removes surrounding whitespace and embedded NUL characters from the
                        // reply.
                        strNAN_Version = strNAN_Version.Trim();
                        strNAN_Version = strNAN_Version.Replace("\0", "");


                        int iCurrentCh = 0;
                        // Uses the second NandCommands instance; the channel, stored as a signed
                        // int, is cast to UInt32 for the global.
                        nanCmds.nand_getchannel("wlan0", ref iCurrentCh);

                        IncrementProgressBar(500);
                        OpenwrtGlobals.SavedInitialChannel2X = (UInt32) iCurrentCh;

                        // Jumps to full regardless of how many steps ran, then pauses one second
                        // so the user can see it finish.
                        progLogin.Value = progLogin.Maximum;
                        progLogin.Refresh();
                        System.Threading.Thread.Sleep(1000);

                        // The DialogResult is set before Close so the caller sees OK.
                        this.DialogResult = DialogResult.OK;
                        this.Hide();
                        this.Close();
                    }
                    else
                    {
                        // An address too short to check ends the dialog as a cancel and clears the
                        // global address.
                        ResetProgressBar();
                        DialogResult = DialogResult.Cancel;
                        OpenwrtGlobals.WifiBuilderIpAddress = "0.0.0.0";
                        this.Hide();
                        this.Close();
                    }
                }
                catch (Exception exTemp)
                {
                    // Any exception from the sequence is shown, and the form stays open so the
                    // user can retry.
                    KryptonMessageBox.Show(exTemp.Message.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            finally
            {
                // The finally block also runs on every early return, so the label is hidden and
                // the bar emptied on each exit path.
                lblPleaseWait.Visible = false;
                ResetProgressBar();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The global AP address is cleared so later code does not use a previous connection.
            DialogResult = DialogResult.Cancel;
            OpenwrtGlobals.WifiBuilderIpAddress = "0.0.0.0";
            this.Hide();
            this.Close();
        }

        private void btnDemoMode_Click(object sender, EventArgs e)
        {
            // Ignore, rather than Cancel, tells the caller that the user chose demo mode.
            DialogResult = DialogResult.Ignore;
            OpenwrtGlobals.WifiBuilderIpAddress = "0.0.0.0";
            this.Hide();
            this.Close();
        }
    }
}
