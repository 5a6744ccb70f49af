/*
 * A Krypton-styled WinForms test console for a wireless device. Each button sits on one page of a
 * tabbed navigator, and its Click handler creates a fresh NandCommands object and issues one
 * command with hard-coded arguments. Handlers whose names end in 2X target "wlan0", and those
 * ending in 5X target "wlan1". Nothing is shared between clicks. Results written back through ref
 * parameters land in locals that are dropped when the handler returns. InitializeComponent must
 * run first, because it creates every control and attaches every Click handler; Dispose releases
 * the components container afterwards.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace OpenwrtNAN
{

    public class frmTestCmds :
            KryptonForm

    {
	/// <summary>
	/// Container for non-control components. kryptonManager1 is created with it, so disposing it in
	/// Dispose also releases that manager.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button btnWiredClient;
	private System.Windows.Forms.Button btnWlan1IsUp;
	private System.Windows.Forms.Button btnWlan0IsUp;
	private System.Windows.Forms.Button btnNandAlive;
    private Button btnIfConfig5X;
    private Button btnIfConfig2X;
    private Button btnSetSSID2x;
    private Button btnSetChannel2X;
    private Button btnSetChannel5X;
    private Button btnGetChannel2X;
    private Button btnGetChannel5X;
    private Button btnGetTxPower5X;
    private Button btnGetTxPower2X;
    private Button btnSetTxPower5X;
    private Button btnSetTxPower2X;
    private Button btnGetMaxTxPower5X;
    private Button btnGetMaxTxPower2X;
    private Button btnNetworkScan5X;
    private Button btnNetworkScan2X;
    private Button btnNetworkScanCount5X;
    private Button btnNetworkScanCount2X;
    private Button btnNetworkScanResults5X;
    private Button btnNetworkScanResults2X;
    private Button btnClientsScan;
    private Button btnClientsCount;
    private Button btnClientsResults;
    private Button btnStopIMMID;
    private Button btnStartIMMID5X;
    private Button btnStartIMMID2X;
    private Button btnDisableDbgSrvr;
    private Button btnEnableDbgSrvr;
    private Button btnDbgSrvrIpAddr;
    private Button btnStopAirHORN;
    private Button btnStartAirHORN5X;
    private Button btnStartAirHORN2X;
    private Button btnStopStats;
    private Button btnStartStats5X;
    private Button btnStartStats2X;
    private Button btnCurrChStats;
    private Button btnStopSpectrum;
    private Button btnStartSpectrum5X;
    private Button btnStartSpectrum2X;
    private ComponentFactory.Krypton.Navigator.KryptonNavigator navTests;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageChannel;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageTxPower;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageInitializations;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageNetScan;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageServers;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageStats;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageClients;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageAirHORN;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageIMMI;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageSpectrum;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageMiscellaneous;
    /// <summary>
    /// Sets the global Krypton palette to Office2007Black. navTests and the form each set their own
    /// PaletteMode in InitializeComponent instead of following this global mode.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager1;
    private Button btnDaqSrvrIpAddr;
    private Button btnEnableDagSrvr;
    private Button btnDisableDagSrvr;
    private Button btnNetscanLoop2X;
    private Button btnNetScanLoop5X;
    /// <summary>
    /// Stops the network scan loop started from either band. Its name is spelled "bnt", and its
    /// Click handler uses the same spelling, so a rename must change both.
    /// </summary>
    private Button bntNetscanStop;
    private Button btnClientLoop2X;
    private Button btnClientLoop5X;
    private Button btnClientStop;
    private ComponentFactory.Krypton.Navigator.KryptonPage pagePassword;
    private Button btnChangePassword;
    private Button btnLogin;
    /// <summary>
    /// Login input, which starts with the text "admin". Its contents are sent unchanged by
    /// btnLogin_Click.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtLogin;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageUCICommands;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnDeleteUCI;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnInitUCI;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
    /// <summary>
    /// Read with txtOldPassword when Change Password is clicked. Neither box is checked before
    /// sending.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtNewPassword;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtOldPassword;
    private Button btnTxAsyncClientCommand;
    private Button btnResetWifi;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageDCSPolicies;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetPolicy02_5X;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetPolicy01_5X;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnGetDCSPolices5X;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetPolicy02_24X;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetPolicy01_24X;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnGetDCSPolices24X;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetPolicy03_24X;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetPolicy05_5X;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetPolicy04_5X;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetPolicy03_5X;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetPolicy05_24X;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetPolicy04_24X;
    private ComponentFactory.Krypton.Navigator.KryptonPage pageBaseCmds;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnPrepAirHORN;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnKillAll;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSetChannel;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnDebugLog;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnSingleAirHORN;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnQueryNantx;

	/// <summary>
	/// Until InitializeComponent runs, every control field is null and no handler is attached, so
	/// nothing can be clicked or read before this call.
	/// </summary>
	public frmTestCmds()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Builds a TxAsyncClient for the device at WifiBuilderIpAddress on port 7559 with the ifconfig
	/// opcode for "wlan0". The object is never stored, so whatever its constructor starts is the
	/// button's whole effect.
	/// </summary>
	private void btnTxAsyncClientCommand_Click(object sender, EventArgs e)
	{
	    new TxAsyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559,
		    NAN_COMMAND.NAN_OP_IFCONFIG_2X, "wlan0", null);
	}

    /// <summary>
    /// Sets the SSID of "wlan0" to the literal "newssid"; no user input is involved.
    /// </summary>
    private void btnSetSSID2x_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_setssid("wlan0", "newssid");
    }

    /// <summary>
    /// nand_ifconfig takes only the interface name, whereas the "is up" checks below also pass the
    /// device address.
    /// </summary>
    private void btnIfConfig2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_ifconfig("wlan0");
    }

    private void btnIfConfig5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_ifconfig("wlan1");
    }

    /// <summary>
    /// Both "is up" handlers pass WifiBuilderIpAddress plus the interface; only the interface
    /// string differs between them.
    /// </summary>
    private void btnWlan1IsUp_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_wlan_is_up(OpenwrtGlobals.WifiBuilderIpAddress, "wlan1");
    }

    private void btnWlan0IsUp_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_wlan_is_up(OpenwrtGlobals.WifiBuilderIpAddress, "wlan0");
    }

	/// <summary>
	/// Asks whether the immid server is running at the device address; the answer, if any, is not
	/// kept here.
	/// </summary>
	private void btnNandAlive_Click(object sender, EventArgs e)
	{
	    var cmd = new NandCommands();
        cmd.nand_immid_server_is_running(OpenwrtGlobals.WifiBuilderIpAddress);
	}

    /// <summary>
    /// Checks the wired-client address at WifiBuilderIpAddress; nothing from the call is shown or
    /// stored.
    /// </summary>
    private void btnWiredClient_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_is_wired_client_ipaddr(OpenwrtGlobals.WifiBuilderIpAddress);
    }

    /// <summary>
    /// Fixed test channels: 7 on "wlan0" here and 44 on "wlan1" in the 5X handler.
    /// </summary>
    private void btnSetChannel2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_setchannel("wlan0", 7);
    }

    private void btnSetChannel5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_setchannel("wlan1", 44);
    }

    /// <summary>
    /// chan starts at 0 and is passed by ref so nand_getchannel can write into it. The value is
    /// discarded when the handler ends, so any display must come from NandCommands itself.
    /// </summary>
    private void btnGetChannel2X_Click(object sender, EventArgs e)
    {
        var chan = 0;
        var cmd = new NandCommands();
        cmd.nand_getchannel("wlan0", ref chan);
    }

    private void btnGetChannel5X_Click(object sender, EventArgs e)
    {
        var chan = 0;
        var cmd = new NandCommands();
        cmd.nand_getchannel("wlan1", ref chan);
    }

    /// <summary>
    /// Fixed power values: 13 for "wlan0" here and 11 for "wlan1" in the 5X handler. Their units
    /// are not stated in this code.
    /// </summary>
    private void btnSetTxPower2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_settxpower("wlan0", 13);
    }

    private void btnSetTxPower5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_settxpower("wlan1", 11);
    }

    /// <summary>
    /// Same ref pattern as the channel getters: txp starts at 0 and is dropped after the call.
    /// </summary>
    private void btnGetTxPower2X_Click(object sender, EventArgs e)
    {
        var txp = 0;
        var cmd = new NandCommands();
        cmd.nand_gettxpower("wlan0", ref txp);
    }

    private void btnGetTxPower5X_Click(object sender, EventArgs e)
    {
        var txp = 0;
        var cmd = new NandCommands();
        cmd.nand_gettxpower("wlan1", ref txp);
    }

    /// <summary>
    /// Reads the maximum, rather than current, transmit power for "wlan0" into a discarded local.
    /// </summary>
    private void btnGetMaxTxPower2X_Click(object sender, EventArgs e)
    {
        var txp = 0;
        var cmd = new NandCommands();
        cmd.nand_getmaxtxpower("wlan0", ref txp);
    }

    private void btnGetMaxTxPower5X_Click(object sender, EventArgs e)
    {
        var txp = 0;
        var cmd = new NandCommands();
        cmd.nand_getmaxtxpower("wlan1", ref txp);
    }

    /// <summary>
    /// Scan, count and result are separate calls. Count and result read whatever the last scan on
    /// that interface produced, so the buttons are meant to be clicked in that order.
    /// </summary>
    private void btnNetworkScan2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_scan("wlan0");
    }

    private void btnNetworkScan5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_scan("wlan1");
    }

    private void btnNetworkScanCount2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_scancount("wlan0");
    }

    private void btnNetworkScanCount5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_scancount("wlan1");
    }

    /// <summary>
    /// Requests the scan entry at index 2 for "wlan0"; the 5X handler asks for index 0. A fresh
    /// nan_op_scan_entry is filled by ref and then dropped.
    /// </summary>
    private void btnNetworkScanResults2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var scan_entry = new nan_op_scan_entry();
        cmd.nand_scanresult("wlan0", 2, ref scan_entry);
    }

    private void btnNetworkScanResults5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var scan_entry = new nan_op_scan_entry();
        cmd.nand_scanresult("wlan1", 0, ref scan_entry);
    }

    /// <summary>
    /// The client scan, count and result calls take no interface argument, so one set of buttons
    /// covers both bands.
    /// </summary>
    private void btnClientsScan_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_clientsscan();
    }

    private void btnClientsCount_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_clientscount();
    }

    private void btnClientsResults_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var client_dat = new assoc_client_dat();
        // Fetches client entry 0 into a new assoc_client_dat that is not used afterwards.
        cmd.nand_clientresult(0, ref client_dat);
    }

    /// <summary>
    /// The 2X and 5X starts differ only in interface and second argument, 1 here versus 36. The
    /// trailing 0, 0, 0, 14 are identical.
    /// </summary>
    private void btnStartAirHORN2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_airhorn_start("wlan0", 1, 0, 0, 0, 14);
    }

    private void btnStartAirHORN5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_airhorn_start("wlan1", 36, 0, 0, 0, 14);
    }

    /// <summary>
    /// Stop takes no interface, so it serves whichever band was started.
    /// </summary>
    private void btnStopAirHORN_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_airhorn_stop();
    }

    /// <summary>
    /// Starts IMMI on "wlan0"; the single Stop IMMID button ends it for either band.
    /// </summary>
    private void btnStartIMMID2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_immi_start("wlan0");
    }

    private void btnStartIMMID5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_immi_start("wlan1");
    }

    private void btnStopIMMID_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_immi_stop();
    }

    /// <summary>
    /// This button's caption reads "Stats Scan 2.4x", and the 5X caption reads "Start Scan 5x".
    /// Both call nand_stats_start.
    /// </summary>
    private void btnStartStats2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_stats_start("wlan0");
    }

    private void btnStartStats5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_stats_start("wlan1");
    }

    private void btnStopStats_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_stats_stop();
    }

    /// <summary>
    /// Spectrum start follows the same per-interface pattern; btnStopSpectrum stops it without
    /// naming a band.
    /// </summary>
    private void btnStartSpectrum2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_spectrum_start("wlan0");
    }

    private void btnStartSpectrum5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_spectrum_start("wlan1");
    }

    private void btnStopSpectrum_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_spectrum_stop();
    }

    /// <summary>
    /// Starts a repeating network scan on "wlan0", in contrast to the one-shot nand_scan above.
    /// bntNetscanStop_Click ends it.
    /// </summary>
    private void btnNetscanLoop2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_netscan_loop_start("wlan0");
    }

    private void btnNetScanLoop5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_netscan_loop_start("wlan1");
    }

    private void bntNetscanStop_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_netscan_stop();
    }

    /// <summary>
    /// Starts the client loop on "wlan0"; btnClientStop ends it for either band.
    /// </summary>
    private void btnClientLoop2X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_client_loop_start("wlan0");
    }

    private void btnClientLoop5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_client_loop_start("wlan1");
    }

    private void btnClientStop_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_client_stop();
    }

    /// <summary>
    /// Requests one statistics sample for "wlan0" with argument 1, as opposed to the continuous
    /// start/stop pair.
    /// </summary>
    private void btnCurrChStats_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_stats_single("wlan0", 1);
    }

    /// <summary>
    /// Points the device's debug server at this machine's static address, OurLocalStaticIpAddress.
    /// Enable and disable send 1 and 0 through the same nand_dbgsrvr_enable call.
    /// </summary>
    private void btnDbgSrvrIpAddr_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_dbgsrvr_ipaddr(OpenwrtGlobals.OurLocalStaticIpAddress);
    }

    private void btnEnableDbgSrvr_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_dbgsrvr_enable(1);
    }

    private void btnDisableDbgSrvr_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_dbgsrvr_enable(0);
    }

    /// <summary>
    /// DAQ counterpart of the debug-server buttons, using the same local address and the same 1/0
    /// enable convention.
    /// </summary>
    private void btnDaqSrvrIpAddr_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_daqsrvr_ipaddr(OpenwrtGlobals.OurLocalStaticIpAddress);

    }

    private void btnEnableDagSrvr_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_daqsrvr_enable(1);
    }

    private void btnDisableDagSrvr_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_daqsrvr_enable(0);
    }

    /// <summary>
    /// Text is already a string, so ToString returns it as is. An empty box is sent as an empty
    /// password, and 3000 is passed as the final argument.
    /// </summary>
    private void btnLogin_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var psw = txtLogin.Text.ToString();
        cmd.nand_login(psw, 3000);
    }

    /// <summary>
    /// Sends the old and new passwords exactly as typed, with the same 3000 argument as login.
    /// Nothing checks that they are non-empty or different.
    /// </summary>
    private void btnChangePassword_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var psw = txtOldPassword.Text.ToString();
        var newPsw = txtNewPassword.Text.ToString();
        cmd.nand_change_password(psw, newPsw, 3000);
    }


    /// <summary>
    /// Init and Delete UCI take no arguments and act on the device's configuration as a whole.
    /// </summary>
    private void btnInitUCI_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_init_uci();
    }

    private void btnDeleteUCI_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_delete_uci();
    }

    /// <summary>
    /// Fills a fresh dcs_policies_dat by ref with the policies of "wlan0"; the 5X handler does the
    /// same for "wlan1".
    /// </summary>
    private void btnGetDCSPolices24X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();
        cmd.nand_get_dcs_policies("wlan0", ref dcs_policies);
    }

    private void btnGetDCSPolices5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();
        cmd.nand_get_dcs_policies("wlan1", ref dcs_policies);
    }

    /// <summary>
    /// Each Set Policy handler starts from a new dcs_policies_dat and sets policy_eu to 1 plus only
    /// its own policy's fields. Every other field keeps whatever a fresh instance holds. For
    /// example, this one sends enabled 1, util threshold 30 and threshold time 5 for "wlan0".
    /// </summary>
    private void btnSetPolicy01_24X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();

        dcs_policies.policy_eu = 1;
        dcs_policies.policy_01_enabled = 1;
        dcs_policies.policy_01_util_threshold = 30;
        dcs_policies.policy_01_threshold_time = 5;
        cmd.nand_set_dcs_policy_01("wlan0", dcs_policies);
    }

    /// <summary>
    /// Same as the 2.4 version but with distinct test values: enabled 2, threshold 32, time 7. This
    /// keeps the two bands' settings distinguishable when read back.
    /// </summary>
    private void btnSetPolicy01_5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();

        dcs_policies.policy_eu = 1;
        dcs_policies.policy_01_enabled = 2;
        dcs_policies.policy_01_util_threshold = 32;
        dcs_policies.policy_01_threshold_time = 7;
        cmd.nand_set_dcs_policy_01("wlan1", dcs_policies);
    }

    /// <summary>
    /// Policy 02 carries an hour and minute, here 17 and 20 with enabled 3. The 5X button sends 18,
    /// 22 and 4.
    /// </summary>
    private void btnSetPolicy02_24X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();
        dcs_policies.policy_eu = 1;
        dcs_policies.policy_02_enabled = 3;
        dcs_policies.policy_02_hour = 17;
        dcs_policies.policy_02_minute = 20;

        cmd.nand_set_dcs_policy_02("wlan0", dcs_policies);
    }

    private void btnSetPolicy02_5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();
        dcs_policies.policy_eu = 1;
        dcs_policies.policy_02_enabled = 4;
        dcs_policies.policy_02_hour = 18;
        dcs_policies.policy_02_minute = 22;

        cmd.nand_set_dcs_policy_02("wlan1", dcs_policies);
    }

    /// <summary>
    /// Policies 03 to 05 set only their enabled field. The values run 5 to 10 across the six
    /// buttons, so each button's effect is unique when read back with Get DCS Policies.
    /// </summary>
    private void btnSetPolicy03_24X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();
        dcs_policies.policy_eu = 1;
        dcs_policies.policy_03_enabled = 5;

        cmd.nand_set_dcs_policy_03("wlan0", dcs_policies);
    }

    private void btnSetPolicy03_5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();
        dcs_policies.policy_eu = 1;
        dcs_policies.policy_03_enabled = 6;

        cmd.nand_set_dcs_policy_03("wlan1", dcs_policies);
    }

    private void btnSetPolicy04_24X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();
        dcs_policies.policy_eu = 1;
        dcs_policies.policy_04_enabled = 7;

        cmd.nand_set_dcs_policy_04("wlan0", dcs_policies);
    }

    private void btnSetPolicy04_5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();
        dcs_policies.policy_eu = 1;
        dcs_policies.policy_04_enabled = 8;

        cmd.nand_set_dcs_policy_04("wlan1", dcs_policies);
    }

    private void btnSetPolicy05_24X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();
        dcs_policies.policy_eu = 1;
        dcs_policies.policy_05_enabled = 9;

        cmd.nand_set_dcs_policy_05("wlan0", dcs_policies);
    }

    private void btnSetPolicy05_5X_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var dcs_policies = new dcs_policies_dat();
        dcs_policies.policy_eu = 1;
        dcs_policies.policy_05_enabled = 10;

        cmd.nand_set_dcs_policy_05("wlan1", dcs_policies);
    }

    /// <summary>
    /// Takes no arguments. It is on the Base page, which is shown first because it is index 0 in
    /// the navigator.
    /// </summary>
    private void btnKillAll_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_killall();
    }

    /// <summary>
    /// Prepares AirHORN on "wlan0" with 14, the same final value the AirHORN start buttons pass.
    /// </summary>
    private void btnPrepAirHORN_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        cmd.nand_prep_airhorn("wlan0", 14);

    }

    /// <summary>
    /// Calls nand_set_channel, which is a separate method from the nand_setchannel used on the
    /// Channel page.
    /// </summary>
    private void btnSetChannel_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();    // use wlan0 for testing only
        cmd.nand_set_channel("wlan0", 1);
    }

    /// <summary>
    /// Opens frmLogger modally; this handler does not return until that window is closed.
    /// </summary>
    private void btnDebugLog_Click(object sender, EventArgs e)
    {
        var k = new frmLogger();
        k.ShowDialog();
    }

    /// <summary>
    /// Fires one AirHORN on "wlan0" at channel 5, unlike the start/stop pair on the AirHORN page.
    /// </summary>
    private void btnSingleAirHORN_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var channel = 5;    // use hard coded channel for testing only
        cmd.nand_airhorn_single("wlan0", channel);
    }

    /// <summary>
    /// classObj is passed by ref for nand_query_nantx to fill and is discarded afterwards.
    /// </summary>
    private void btnQueryNantx_Click(object sender, EventArgs e)
    {
        var cmd = new NandCommands();
        var classObj = "";
        cmd.nand_query_nantx(ref classObj);
    }


	/// <summary>
	/// The container is released only on an explicit dispose. base.Dispose runs in both cases and
	/// tears down the form and its child controls.
	/// </summary>
	protected override void Dispose(bool disposing)
        {
	    if (disposing && components != null) {
	        components.Dispose();
            }
	    base.Dispose(disposing);
	}


        /// <summary>
        /// Creates all controls and calls BeginInit and SuspendLayout on the navigator and on every
        /// page. It then sets properties, adds buttons to their pages and attaches Click handlers,
        /// before EndInit and ResumeLayout finish the batch. A button without a += line here does
        /// nothing when clicked. navTests fills the form, and its SelectedIndex of 0 shows
        /// pageBaseCmds first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnWiredClient = new System.Windows.Forms.Button();
            this.btnWlan1IsUp = new System.Windows.Forms.Button();
            this.btnWlan0IsUp = new System.Windows.Forms.Button();
            this.btnNandAlive = new System.Windows.Forms.Button();
            this.btnIfConfig5X = new System.Windows.Forms.Button();
            this.btnIfConfig2X = new System.Windows.Forms.Button();
            this.btnSetSSID2x = new System.Windows.Forms.Button();
            this.btnSetChannel2X = new System.Windows.Forms.Button();
            this.btnSetChannel5X = new System.Windows.Forms.Button();
            this.btnGetChannel2X = new System.Windows.Forms.Button();
            this.btnGetChannel5X = new System.Windows.Forms.Button();
            this.btnGetTxPower5X = new System.Windows.Forms.Button();
            this.btnGetTxPower2X = new System.Windows.Forms.Button();
            this.btnSetTxPower5X = new System.Windows.Forms.Button();
            this.btnSetTxPower2X = new System.Windows.Forms.Button();
            this.btnGetMaxTxPower5X = new System.Windows.Forms.Button();
            this.btnGetMaxTxPower2X = new System.Windows.Forms.Button();
            this.btnNetworkScan5X = new System.Windows.Forms.Button();
            this.btnNetworkScan2X = new System.Windows.Forms.Button();
            this.btnNetworkScanCount5X = new System.Windows.Forms.Button();
            this.btnNetworkScanCount2X = new System.Windows.Forms.Button();
            this.btnNetworkScanResults5X = new System.Windows.Forms.Button();
            this.btnNetworkScanResults2X = new System.Windows.Forms.Button();
            this.btnClientsScan = new System.Windows.Forms.Button();
            this.btnClientsCount = new System.Windows.Forms.Button();
            this.btnClientsResults = new System.Windows.Forms.Button();
            this.btnStopIMMID = new System.Windows.Forms.Button();
            this.btnStartIMMID5X = new System.Windows.Forms.Button();
            this.btnStartIMMID2X = new System.Windows.Forms.Button();
            this.btnDisableDbgSrvr = new System.Windows.Forms.Button();
            this.btnEnableDbgSrvr = new System.Windows.Forms.Button();
            this.btnDbgSrvrIpAddr = new System.Windows.Forms.Button();
            this.btnStopAirHORN = new System.Windows.Forms.Button();
            this.btnStartAirHORN5X = new System.Windows.Forms.Button();
            this.btnStartAirHORN2X = new System.Windows.Forms.Button();
            this.btnStopStats = new System.Windows.Forms.Button();
            this.btnStartStats5X = new System.Windows.Forms.Button();
            this.btnStartStats2X = new System.Windows.Forms.Button();
            this.btnCurrChStats = new System.Windows.Forms.Button();
            this.btnStopSpectrum = new System.Windows.Forms.Button();
            this.btnStartSpectrum5X = new System.Windows.Forms.Button();
            this.btnStartSpectrum2X = new System.Windows.Forms.Button();
            this.navTests = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.pageChannel = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageTxPower = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageNetScan = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.btnNetscanLoop2X = new System.Windows.Forms.Button();
            this.btnNetScanLoop5X = new System.Windows.Forms.Button();
            this.bntNetscanStop = new System.Windows.Forms.Button();
            this.pageInitializations = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageServers = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.btnDaqSrvrIpAddr = new System.Windows.Forms.Button();
            this.btnEnableDagSrvr = new System.Windows.Forms.Button();
            this.btnDisableDagSrvr = new System.Windows.Forms.Button();
            this.pageStats = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageClients = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.btnClientLoop2X = new System.Windows.Forms.Button();
            this.btnClientLoop5X = new System.Windows.Forms.Button();
            this.btnClientStop = new System.Windows.Forms.Button();
            this.pageAirHORN = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageIMMI = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageSpectrum = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pageMiscellaneous = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.btnTxAsyncClientCommand = new System.Windows.Forms.Button();
            this.btnResetWifi = new System.Windows.Forms.Button();
            this.pagePassword = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtNewPassword = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtOldPassword = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtLogin = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.btnChangePassword = new System.Windows.Forms.Button();
            this.pageUCICommands = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.btnDeleteUCI = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnInitUCI = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.pageDCSPolicies = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.btnSetPolicy05_5X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSetPolicy04_5X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSetPolicy03_5X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSetPolicy05_24X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSetPolicy04_24X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSetPolicy03_24X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnSetPolicy02_5X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSetPolicy01_5X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnGetDCSPolices5X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSetPolicy02_24X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSetPolicy01_24X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnGetDCSPolices24X = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonManager1 = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.pageBaseCmds = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.btnKillAll = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnPrepAirHORN = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSetChannel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnDebugLog = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSingleAirHORN = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnQueryNantx = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.navTests)).BeginInit();
            this.navTests.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageChannel)).BeginInit();
            this.pageChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageTxPower)).BeginInit();
            this.pageTxPower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageNetScan)).BeginInit();
            this.pageNetScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageInitializations)).BeginInit();
            this.pageInitializations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageServers)).BeginInit();
            this.pageServers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageStats)).BeginInit();
            this.pageStats.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageClients)).BeginInit();
            this.pageClients.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageAirHORN)).BeginInit();
            this.pageAirHORN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageIMMI)).BeginInit();
            this.pageIMMI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageSpectrum)).BeginInit();
            this.pageSpectrum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageMiscellaneous)).BeginInit();
            this.pageMiscellaneous.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pagePassword)).BeginInit();
            this.pagePassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageUCICommands)).BeginInit();
            this.pageUCICommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageDCSPolicies)).BeginInit();
            this.pageDCSPolicies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageBaseCmds)).BeginInit();
            this.pageBaseCmds.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnWiredClient
            // 
            this.btnWiredClient.Location = new System.Drawing.Point(101, 92);
            this.btnWiredClient.Name = "btnWiredClient";
            this.btnWiredClient.Size = new System.Drawing.Size(121, 23);
            this.btnWiredClient.TabIndex = 16;
            this.btnWiredClient.Text = "wired client";
            this.btnWiredClient.UseVisualStyleBackColor = true;
            this.btnWiredClient.Click += new System.EventHandler(this.btnWiredClient_Click);
            // 
            // btnWlan1IsUp
            // 
            this.btnWlan1IsUp.Location = new System.Drawing.Point(101, 135);
            this.btnWlan1IsUp.Name = "btnWlan1IsUp";
            this.btnWlan1IsUp.Size = new System.Drawing.Size(121, 23);
            this.btnWlan1IsUp.TabIndex = 15;
            this.btnWlan1IsUp.Text = "wlan1 is up";
            this.btnWlan1IsUp.UseVisualStyleBackColor = true;
            this.btnWlan1IsUp.Click += new System.EventHandler(this.btnWlan1IsUp_Click);
            // 
            // btnWlan0IsUp
            // 
            this.btnWlan0IsUp.Location = new System.Drawing.Point(101, 175);
            this.btnWlan0IsUp.Name = "btnWlan0IsUp";
            this.btnWlan0IsUp.Size = new System.Drawing.Size(121, 23);
            this.btnWlan0IsUp.TabIndex = 14;
            this.btnWlan0IsUp.Text = "wlan0 is up";
            this.btnWlan0IsUp.UseVisualStyleBackColor = true;
            this.btnWlan0IsUp.Click += new System.EventHandler(this.btnWlan0IsUp_Click);
            // 
            // btnNandAlive
            // 
            this.btnNandAlive.Location = new System.Drawing.Point(101, 49);
            this.btnNandAlive.Name = "btnNandAlive";
            this.btnNandAlive.Size = new System.Drawing.Size(121, 23);
            this.btnNandAlive.TabIndex = 13;
            this.btnNandAlive.Text = "nand alive";
            this.btnNandAlive.UseVisualStyleBackColor = true;
            this.btnNandAlive.Click += new System.EventHandler(this.btnNandAlive_Click);
            // 
            // btnIfConfig5X
            // 
            this.btnIfConfig5X.Location = new System.Drawing.Point(94, 80);
            this.btnIfConfig5X.Name = "btnIfConfig5X";
            this.btnIfConfig5X.Size = new System.Drawing.Size(121, 23);
            this.btnIfConfig5X.TabIndex = 12;
            this.btnIfConfig5X.Text = "ifconfig wlan1";
            this.btnIfConfig5X.UseVisualStyleBackColor = true;
            this.btnIfConfig5X.Click += new System.EventHandler(this.btnIfConfig5X_Click);
            // 
            // btnIfConfig2X
            // 
            this.btnIfConfig2X.Location = new System.Drawing.Point(94, 46);
            this.btnIfConfig2X.Name = "btnIfConfig2X";
            this.btnIfConfig2X.Size = new System.Drawing.Size(121, 23);
            this.btnIfConfig2X.TabIndex = 11;
            this.btnIfConfig2X.Text = "ifconfig wlan0";
            this.btnIfConfig2X.UseVisualStyleBackColor = true;
            this.btnIfConfig2X.Click += new System.EventHandler(this.btnIfConfig2X_Click);
            // 
            // btnSetSSID2x
            // 
            this.btnSetSSID2x.Location = new System.Drawing.Point(94, 136);
            this.btnSetSSID2x.Name = "btnSetSSID2x";
            this.btnSetSSID2x.Size = new System.Drawing.Size(121, 23);
            this.btnSetSSID2x.TabIndex = 10;
            this.btnSetSSID2x.Text = "Set SSID 2.4x";
            this.btnSetSSID2x.UseVisualStyleBackColor = true;
            this.btnSetSSID2x.Click += new System.EventHandler(this.btnSetSSID2x_Click);
            // 
            // btnSetChannel2X
            // 
            this.btnSetChannel2X.Location = new System.Drawing.Point(70, 35);
            this.btnSetChannel2X.Name = "btnSetChannel2X";
            this.btnSetChannel2X.Size = new System.Drawing.Size(121, 23);
            this.btnSetChannel2X.TabIndex = 17;
            this.btnSetChannel2X.Text = "Set Channel 2.4x";
            this.btnSetChannel2X.UseVisualStyleBackColor = true;
            this.btnSetChannel2X.Click += new System.EventHandler(this.btnSetChannel2X_Click);
            // 
            // btnSetChannel5X
            // 
            this.btnSetChannel5X.Location = new System.Drawing.Point(70, 135);
            this.btnSetChannel5X.Name = "btnSetChannel5X";
            this.btnSetChannel5X.Size = new System.Drawing.Size(121, 23);
            this.btnSetChannel5X.TabIndex = 18;
            this.btnSetChannel5X.Text = "Set Channel 5x";
            this.btnSetChannel5X.UseVisualStyleBackColor = true;
            this.btnSetChannel5X.Click += new System.EventHandler(this.btnSetChannel5X_Click);
            // 
            // btnGetChannel2X
            // 
            this.btnGetChannel2X.Location = new System.Drawing.Point(70, 64);
            this.btnGetChannel2X.Name = "btnGetChannel2X";
            this.btnGetChannel2X.Size = new System.Drawing.Size(121, 23);
            this.btnGetChannel2X.TabIndex = 19;
            this.btnGetChannel2X.Text = "Get Channel 2.4x";
            this.btnGetChannel2X.UseVisualStyleBackColor = true;
            this.btnGetChannel2X.Click += new System.EventHandler(this.btnGetChannel2X_Click);
            // 
            // btnGetChannel5X
            // 
            this.btnGetChannel5X.Location = new System.Drawing.Point(70, 164);
            this.btnGetChannel5X.Name = "btnGetChannel5X";
            this.btnGetChannel5X.Size = new System.Drawing.Size(121, 23);
            this.btnGetChannel5X.TabIndex = 20;
            this.btnGetChannel5X.Text = "Get Channel 5x";
            this.btnGetChannel5X.UseVisualStyleBackColor = true;
            this.btnGetChannel5X.Click += new System.EventHandler(this.btnGetChannel5X_Click);
            // 
            // btnGetTxPower5X
            // 
            this.btnGetTxPower5X.Location = new System.Drawing.Point(70, 204);
            this.btnGetTxPower5X.Name = "btnGetTxPower5X";
            this.btnGetTxPower5X.Size = new System.Drawing.Size(121, 23);
            this.btnGetTxPower5X.TabIndex = 24;
            this.btnGetTxPower5X.Text = "Get TxPower 5x";
            this.btnGetTxPower5X.UseVisualStyleBackColor = true;
            this.btnGetTxPower5X.Click += new System.EventHandler(this.btnGetTxPower5X_Click);
            // 
            // btnGetTxPower2X
            // 
            this.btnGetTxPower2X.Location = new System.Drawing.Point(67, 64);
            this.btnGetTxPower2X.Name = "btnGetTxPower2X";
            this.btnGetTxPower2X.Size = new System.Drawing.Size(121, 23);
            this.btnGetTxPower2X.TabIndex = 23;
            this.btnGetTxPower2X.Text = "Get TxPower 2.4x";
            this.btnGetTxPower2X.UseVisualStyleBackColor = true;
            this.btnGetTxPower2X.Click += new System.EventHandler(this.btnGetTxPower2X_Click);
            // 
            // btnSetTxPower5X
            // 
            this.btnSetTxPower5X.Location = new System.Drawing.Point(70, 175);
            this.btnSetTxPower5X.Name = "btnSetTxPower5X";
            this.btnSetTxPower5X.Size = new System.Drawing.Size(121, 23);
            this.btnSetTxPower5X.TabIndex = 22;
            this.btnSetTxPower5X.Text = "Set TxPower 5x";
            this.btnSetTxPower5X.UseVisualStyleBackColor = true;
            this.btnSetTxPower5X.Click += new System.EventHandler(this.btnSetTxPower5X_Click);
            // 
            // btnSetTxPower2X
            // 
            this.btnSetTxPower2X.Location = new System.Drawing.Point(67, 35);
            this.btnSetTxPower2X.Name = "btnSetTxPower2X";
            this.btnSetTxPower2X.Size = new System.Drawing.Size(121, 23);
            this.btnSetTxPower2X.TabIndex = 21;
            this.btnSetTxPower2X.Text = "Set TxPower 2.4x";
            this.btnSetTxPower2X.UseVisualStyleBackColor = true;
            this.btnSetTxPower2X.Click += new System.EventHandler(this.btnSetTxPower2X_Click);
            // 
            // btnGetMaxTxPower5X
            // 
            this.btnGetMaxTxPower5X.Location = new System.Drawing.Point(70, 233);
            this.btnGetMaxTxPower5X.Name = "btnGetMaxTxPower5X";
            this.btnGetMaxTxPower5X.Size = new System.Drawing.Size(136, 23);
            this.btnGetMaxTxPower5X.TabIndex = 26;
            this.btnGetMaxTxPower5X.Text = "Get Max TxPower 5x";
            this.btnGetMaxTxPower5X.UseVisualStyleBackColor = true;
            this.btnGetMaxTxPower5X.Click += new System.EventHandler(this.btnGetMaxTxPower5X_Click);
            // 
            // btnGetMaxTxPower2X
            // 
            this.btnGetMaxTxPower2X.Location = new System.Drawing.Point(67, 93);
            this.btnGetMaxTxPower2X.Name = "btnGetMaxTxPower2X";
            this.btnGetMaxTxPower2X.Size = new System.Drawing.Size(136, 23);
            this.btnGetMaxTxPower2X.TabIndex = 25;
            this.btnGetMaxTxPower2X.Text = "Get Max TxPower 2.4x";
            this.btnGetMaxTxPower2X.UseVisualStyleBackColor = true;
            this.btnGetMaxTxPower2X.Click += new System.EventHandler(this.btnGetMaxTxPower2X_Click);
            // 
            // btnNetworkScan5X
            // 
            this.btnNetworkScan5X.Location = new System.Drawing.Point(85, 183);
            this.btnNetworkScan5X.Name = "btnNetworkScan5X";
            this.btnNetworkScan5X.Size = new System.Drawing.Size(121, 23);
            this.btnNetworkScan5X.TabIndex = 28;
            this.btnNetworkScan5X.Text = "Network Scan 5x";
            this.btnNetworkScan5X.UseVisualStyleBackColor = true;
            this.btnNetworkScan5X.Click += new System.EventHandler(this.btnNetworkScan5X_Click);
            // 
            // btnNetworkScan2X
            // 
            this.btnNetworkScan2X.Location = new System.Drawing.Point(82, 46);
            this.btnNetworkScan2X.Name = "btnNetworkScan2X";
            this.btnNetworkScan2X.Size = new System.Drawing.Size(121, 23);
            this.btnNetworkScan2X.TabIndex = 27;
            this.btnNetworkScan2X.Text = "Network Scan 2.4x";
            this.btnNetworkScan2X.UseVisualStyleBackColor = true;
            this.btnNetworkScan2X.Click += new System.EventHandler(this.btnNetworkScan2X_Click);
            // 
            // btnNetworkScanCount5X
            // 
            this.btnNetworkScanCount5X.Location = new System.Drawing.Point(85, 212);
            this.btnNetworkScanCount5X.Name = "btnNetworkScanCount5X";
            this.btnNetworkScanCount5X.Size = new System.Drawing.Size(140, 23);
            this.btnNetworkScanCount5X.TabIndex = 30;
            this.btnNetworkScanCount5X.Text = "Network ScanCount 5x";
            this.btnNetworkScanCount5X.UseVisualStyleBackColor = true;
            this.btnNetworkScanCount5X.Click += new System.EventHandler(this.btnNetworkScanCount5X_Click);
            // 
            // btnNetworkScanCount2X
            // 
            this.btnNetworkScanCount2X.Location = new System.Drawing.Point(82, 78);
            this.btnNetworkScanCount2X.Name = "btnNetworkScanCount2X";
            this.btnNetworkScanCount2X.Size = new System.Drawing.Size(140, 23);
            this.btnNetworkScanCount2X.TabIndex = 29;
            this.btnNetworkScanCount2X.Text = "Network ScanCount 2.4x";
            this.btnNetworkScanCount2X.UseVisualStyleBackColor = true;
            this.btnNetworkScanCount2X.Click += new System.EventHandler(this.btnNetworkScanCount2X_Click);
            // 
            // btnNetworkScanResults5X
            // 
            this.btnNetworkScanResults5X.Location = new System.Drawing.Point(85, 241);
            this.btnNetworkScanResults5X.Name = "btnNetworkScanResults5X";
            this.btnNetworkScanResults5X.Size = new System.Drawing.Size(152, 23);
            this.btnNetworkScanResults5X.TabIndex = 32;
            this.btnNetworkScanResults5X.Text = "Network ScanResults 5x";
            this.btnNetworkScanResults5X.UseVisualStyleBackColor = true;
            this.btnNetworkScanResults5X.Click += new System.EventHandler(this.btnNetworkScanResults5X_Click);
            // 
            // btnNetworkScanResults2X
            // 
            this.btnNetworkScanResults2X.Location = new System.Drawing.Point(82, 109);
            this.btnNetworkScanResults2X.Name = "btnNetworkScanResults2X";
            this.btnNetworkScanResults2X.Size = new System.Drawing.Size(152, 23);
            this.btnNetworkScanResults2X.TabIndex = 31;
            this.btnNetworkScanResults2X.Text = "Network ScanResults 2.4x";
            this.btnNetworkScanResults2X.UseVisualStyleBackColor = true;
            this.btnNetworkScanResults2X.Click += new System.EventHandler(this.btnNetworkScanResults2X_Click);
            // 
            // btnClientsScan
            // 
            this.btnClientsScan.Location = new System.Drawing.Point(85, 49);
            this.btnClientsScan.Name = "btnClientsScan";
            this.btnClientsScan.Size = new System.Drawing.Size(121, 23);
            this.btnClientsScan.TabIndex = 33;
            this.btnClientsScan.Text = "Clients Scan";
            this.btnClientsScan.UseVisualStyleBackColor = true;
            this.btnClientsScan.Click += new System.EventHandler(this.btnClientsScan_Click);
            // 
            // btnClientsCount
            // 
            this.btnClientsCount.Location = new System.Drawing.Point(85, 78);
            this.btnClientsCount.Name = "btnClientsCount";
            this.btnClientsCount.Size = new System.Drawing.Size(121, 23);
            this.btnClientsCount.TabIndex = 34;
            this.btnClientsCount.Text = "Clients Count";
            this.btnClientsCount.UseVisualStyleBackColor = true;
            this.btnClientsCount.Click += new System.EventHandler(this.btnClientsCount_Click);
            // 
            // btnClientsResults
            // 
            this.btnClientsResults.Location = new System.Drawing.Point(85, 107);
            this.btnClientsResults.Name = "btnClientsResults";
            this.btnClientsResults.Size = new System.Drawing.Size(121, 23);
            this.btnClientsResults.TabIndex = 35;
            this.btnClientsResults.Text = "Clients Results";
            this.btnClientsResults.UseVisualStyleBackColor = true;
            this.btnClientsResults.Click += new System.EventHandler(this.btnClientsResults_Click);
            // 
            // btnStopIMMID
            // 
            this.btnStopIMMID.Location = new System.Drawing.Point(140, 107);
            this.btnStopIMMID.Name = "btnStopIMMID";
            this.btnStopIMMID.Size = new System.Drawing.Size(121, 23);
            this.btnStopIMMID.TabIndex = 38;
            this.btnStopIMMID.Text = "Stop IMMID";
            this.btnStopIMMID.UseVisualStyleBackColor = true;
            this.btnStopIMMID.Click += new System.EventHandler(this.btnStopIMMID_Click);
            // 
            // btnStartIMMID5X
            // 
            this.btnStartIMMID5X.Location = new System.Drawing.Point(140, 78);
            this.btnStartIMMID5X.Name = "btnStartIMMID5X";
            this.btnStartIMMID5X.Size = new System.Drawing.Size(121, 23);
            this.btnStartIMMID5X.TabIndex = 37;
            this.btnStartIMMID5X.Text = "Start IMMID 5x";
            this.btnStartIMMID5X.UseVisualStyleBackColor = true;
            this.btnStartIMMID5X.Click += new System.EventHandler(this.btnStartIMMID5X_Click);
            // 
            // btnStartIMMID2X
            // 
            this.btnStartIMMID2X.Location = new System.Drawing.Point(140, 49);
            this.btnStartIMMID2X.Name = "btnStartIMMID2X";
            this.btnStartIMMID2X.Size = new System.Drawing.Size(121, 23);
            this.btnStartIMMID2X.TabIndex = 36;
            this.btnStartIMMID2X.Text = "Start IMMID 2.4x";
            this.btnStartIMMID2X.UseVisualStyleBackColor = true;
            this.btnStartIMMID2X.Click += new System.EventHandler(this.btnStartIMMID2X_Click);
            // 
            // btnDisableDbgSrvr
            // 
            this.btnDisableDbgSrvr.Location = new System.Drawing.Point(104, 133);
            this.btnDisableDbgSrvr.Name = "btnDisableDbgSrvr";
            this.btnDisableDbgSrvr.Size = new System.Drawing.Size(121, 23);
            this.btnDisableDbgSrvr.TabIndex = 42;
            this.btnDisableDbgSrvr.Text = "Disable DbgSrvr";
            this.btnDisableDbgSrvr.UseVisualStyleBackColor = true;
            this.btnDisableDbgSrvr.Click += new System.EventHandler(this.btnDisableDbgSrvr_Click);
            // 
            // btnEnableDbgSrvr
            // 
            this.btnEnableDbgSrvr.Location = new System.Drawing.Point(104, 104);
            this.btnEnableDbgSrvr.Name = "btnEnableDbgSrvr";
            this.btnEnableDbgSrvr.Size = new System.Drawing.Size(121, 23);
            this.btnEnableDbgSrvr.TabIndex = 41;
            this.btnEnableDbgSrvr.Text = "Enable DbgSrvr";
            this.btnEnableDbgSrvr.UseVisualStyleBackColor = true;
            this.btnEnableDbgSrvr.Click += new System.EventHandler(this.btnEnableDbgSrvr_Click);
            // 
            // btnDbgSrvrIpAddr
            // 
            this.btnDbgSrvrIpAddr.Location = new System.Drawing.Point(104, 75);
            this.btnDbgSrvrIpAddr.Name = "btnDbgSrvrIpAddr";
            this.btnDbgSrvrIpAddr.Size = new System.Drawing.Size(121, 23);
            this.btnDbgSrvrIpAddr.TabIndex = 40;
            this.btnDbgSrvrIpAddr.Text = "DbgSrvr IP";
            this.btnDbgSrvrIpAddr.UseVisualStyleBackColor = true;
            this.btnDbgSrvrIpAddr.Click += new System.EventHandler(this.btnDbgSrvrIpAddr_Click);
            // 
            // btnStopAirHORN
            // 
            this.btnStopAirHORN.Location = new System.Drawing.Point(128, 109);
            this.btnStopAirHORN.Name = "btnStopAirHORN";
            this.btnStopAirHORN.Size = new System.Drawing.Size(121, 23);
            this.btnStopAirHORN.TabIndex = 45;
            this.btnStopAirHORN.Text = "Stop AirHORN";
            this.btnStopAirHORN.UseVisualStyleBackColor = true;
            this.btnStopAirHORN.Click += new System.EventHandler(this.btnStopAirHORN_Click);
            // 
            // btnStartAirHORN5X
            // 
            this.btnStartAirHORN5X.Location = new System.Drawing.Point(128, 80);
            this.btnStartAirHORN5X.Name = "btnStartAirHORN5X";
            this.btnStartAirHORN5X.Size = new System.Drawing.Size(121, 23);
            this.btnStartAirHORN5X.TabIndex = 44;
            this.btnStartAirHORN5X.Text = "Start AirHORN 5x";
            this.btnStartAirHORN5X.UseVisualStyleBackColor = true;
            this.btnStartAirHORN5X.Click += new System.EventHandler(this.btnStartAirHORN5X_Click);
            // 
            // btnStartAirHORN2X
            // 
            this.btnStartAirHORN2X.Location = new System.Drawing.Point(128, 51);
            this.btnStartAirHORN2X.Name = "btnStartAirHORN2X";
            this.btnStartAirHORN2X.Size = new System.Drawing.Size(121, 23);
            this.btnStartAirHORN2X.TabIndex = 43;
            this.btnStartAirHORN2X.Text = "Start AirHORN 2.4x";
            this.btnStartAirHORN2X.UseVisualStyleBackColor = true;
            this.btnStartAirHORN2X.Click += new System.EventHandler(this.btnStartAirHORN2X_Click);
            // 
            // btnStopStats
            // 
            this.btnStopStats.Location = new System.Drawing.Point(94, 107);
            this.btnStopStats.Name = "btnStopStats";
            this.btnStopStats.Size = new System.Drawing.Size(121, 23);
            this.btnStopStats.TabIndex = 48;
            this.btnStopStats.Text = "Stop Stats";
            this.btnStopStats.UseVisualStyleBackColor = true;
            this.btnStopStats.Click += new System.EventHandler(this.btnStopStats_Click);
            // 
            // btnStartStats5X
            // 
            this.btnStartStats5X.Location = new System.Drawing.Point(94, 78);
            this.btnStartStats5X.Name = "btnStartStats5X";
            this.btnStartStats5X.Size = new System.Drawing.Size(121, 23);
            this.btnStartStats5X.TabIndex = 47;
            this.btnStartStats5X.Text = "Start Scan 5x";
            this.btnStartStats5X.UseVisualStyleBackColor = true;
            this.btnStartStats5X.Click += new System.EventHandler(this.btnStartStats5X_Click);
            // 
            // btnStartStats2X
            // 
            this.btnStartStats2X.Location = new System.Drawing.Point(94, 49);
            this.btnStartStats2X.Name = "btnStartStats2X";
            this.btnStartStats2X.Size = new System.Drawing.Size(121, 23);
            this.btnStartStats2X.TabIndex = 46;
            this.btnStartStats2X.Text = "Stats Scan 2.4x";
            this.btnStartStats2X.UseVisualStyleBackColor = true;
            this.btnStartStats2X.Click += new System.EventHandler(this.btnStartStats2X_Click);
            // 
            // btnCurrChStats
            // 
            this.btnCurrChStats.Location = new System.Drawing.Point(94, 149);
            this.btnCurrChStats.Name = "btnCurrChStats";
            this.btnCurrChStats.Size = new System.Drawing.Size(121, 23);
            this.btnCurrChStats.TabIndex = 49;
            this.btnCurrChStats.Text = "Curr Ch Stats";
            this.btnCurrChStats.UseVisualStyleBackColor = true;
            this.btnCurrChStats.Click += new System.EventHandler(this.btnCurrChStats_Click);
            // 
            // btnStopSpectrum
            // 
            this.btnStopSpectrum.Location = new System.Drawing.Point(128, 120);
            this.btnStopSpectrum.Name = "btnStopSpectrum";
            this.btnStopSpectrum.Size = new System.Drawing.Size(121, 23);
            this.btnStopSpectrum.TabIndex = 54;
            this.btnStopSpectrum.Text = "Stop Spectrum";
            this.btnStopSpectrum.UseVisualStyleBackColor = true;
            this.btnStopSpectrum.Click += new System.EventHandler(this.btnStopSpectrum_Click);
            // 
            // btnStartSpectrum5X
            // 
            this.btnStartSpectrum5X.Location = new System.Drawing.Point(128, 91);
            this.btnStartSpectrum5X.Name = "btnStartSpectrum5X";
            this.btnStartSpectrum5X.Size = new System.Drawing.Size(121, 23);
            this.btnStartSpectrum5X.TabIndex = 53;
            this.btnStartSpectrum5X.Text = "Start Spectrum 5x";
            this.btnStartSpectrum5X.UseVisualStyleBackColor = true;
            this.btnStartSpectrum5X.Click += new System.EventHandler(this.btnStartSpectrum5X_Click);
            // 
            // btnStartSpectrum2X
            // 
            this.btnStartSpectrum2X.Location = new System.Drawing.Point(128, 62);
            this.btnStartSpectrum2X.Name = "btnStartSpectrum2X";
            this.btnStartSpectrum2X.Size = new System.Drawing.Size(121, 23);
            this.btnStartSpectrum2X.TabIndex = 52;
            this.btnStartSpectrum2X.Text = "Start Spectrum 2.4x";
            this.btnStartSpectrum2X.UseVisualStyleBackColor = true;
            this.btnStartSpectrum2X.Click += new System.EventHandler(this.btnStartSpectrum2X_Click);
            // 
            // navTests
            // 
            this.navTests.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.SlantEqualBoth;
            this.navTests.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navTests.Location = new System.Drawing.Point(0, 0);
            this.navTests.Name = "navTests";
            this.navTests.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.pageBaseCmds,
            this.pageChannel,
            this.pageTxPower,
            this.pageNetScan,
            this.pageInitializations,
            this.pageServers,
            this.pageStats,
            this.pageClients,
            this.pageAirHORN,
            this.pageIMMI,
            this.pageSpectrum,
            this.pageMiscellaneous,
            this.pagePassword,
            this.pageUCICommands,
            this.pageDCSPolicies});
            this.navTests.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Silver;
            this.navTests.SelectedIndex = 0;
            this.navTests.Size = new System.Drawing.Size(1240, 611);
            this.navTests.TabIndex = 55;
            this.navTests.Text = "kryptonNavigator1";
            // 
            // pageChannel
            // 
            this.pageChannel.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageChannel.Controls.Add(this.btnSetChannel2X);
            this.pageChannel.Controls.Add(this.btnSetChannel5X);
            this.pageChannel.Controls.Add(this.btnGetChannel2X);
            this.pageChannel.Controls.Add(this.btnGetChannel5X);
            this.pageChannel.Flags = 65534;
            this.pageChannel.LastVisibleSet = true;
            this.pageChannel.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageChannel.Name = "pageChannel";
            this.pageChannel.Size = new System.Drawing.Size(1238, 585);
            this.pageChannel.StateCommon.Page.Color1 = System.Drawing.Color.Silver;
            this.pageChannel.Text = "Channel";
            this.pageChannel.ToolTipTitle = "Page ToolTip";
            this.pageChannel.UniqueName = "3647DC3F22244B6B10B503F7DB4FA63C";
            // 
            // pageTxPower
            // 
            this.pageTxPower.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageTxPower.Controls.Add(this.btnSetTxPower2X);
            this.pageTxPower.Controls.Add(this.btnSetTxPower5X);
            this.pageTxPower.Controls.Add(this.btnGetTxPower2X);
            this.pageTxPower.Controls.Add(this.btnGetTxPower5X);
            this.pageTxPower.Controls.Add(this.btnGetMaxTxPower2X);
            this.pageTxPower.Controls.Add(this.btnGetMaxTxPower5X);
            this.pageTxPower.Flags = 65534;
            this.pageTxPower.LastVisibleSet = true;
            this.pageTxPower.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageTxPower.Name = "pageTxPower";
            this.pageTxPower.Size = new System.Drawing.Size(1238, 585);
            this.pageTxPower.Text = "TxPower";
            this.pageTxPower.ToolTipTitle = "Page ToolTip";
            this.pageTxPower.UniqueName = "0E11E24EFE3B489402801F53AE94907F";
            // 
            // pageNetScan
            // 
            this.pageNetScan.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageNetScan.Controls.Add(this.btnNetscanLoop2X);
            this.pageNetScan.Controls.Add(this.btnNetScanLoop5X);
            this.pageNetScan.Controls.Add(this.bntNetscanStop);
            this.pageNetScan.Controls.Add(this.btnNetworkScan2X);
            this.pageNetScan.Controls.Add(this.btnNetworkScan5X);
            this.pageNetScan.Controls.Add(this.btnNetworkScanCount2X);
            this.pageNetScan.Controls.Add(this.btnNetworkScanCount5X);
            this.pageNetScan.Controls.Add(this.btnNetworkScanResults2X);
            this.pageNetScan.Controls.Add(this.btnNetworkScanResults5X);
            this.pageNetScan.Flags = 65534;
            this.pageNetScan.LastVisibleSet = true;
            this.pageNetScan.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageNetScan.Name = "pageNetScan";
            this.pageNetScan.Size = new System.Drawing.Size(1238, 585);
            this.pageNetScan.Text = "Network Scan";
            this.pageNetScan.ToolTipTitle = "Page ToolTip";
            this.pageNetScan.UniqueName = "F16D992FCC374BB254B86EBF1D3AC62A";
            // 
            // btnNetscanLoop2X
            // 
            this.btnNetscanLoop2X.Location = new System.Drawing.Point(327, 49);
            this.btnNetscanLoop2X.Name = "btnNetscanLoop2X";
            this.btnNetscanLoop2X.Size = new System.Drawing.Size(121, 23);
            this.btnNetscanLoop2X.TabIndex = 39;
            this.btnNetscanLoop2X.Text = "Start NetScan 2.4x";
            this.btnNetscanLoop2X.UseVisualStyleBackColor = true;
            this.btnNetscanLoop2X.Click += new System.EventHandler(this.btnNetscanLoop2X_Click);
            // 
            // btnNetScanLoop5X
            // 
            this.btnNetScanLoop5X.Location = new System.Drawing.Point(327, 78);
            this.btnNetScanLoop5X.Name = "btnNetScanLoop5X";
            this.btnNetScanLoop5X.Size = new System.Drawing.Size(121, 23);
            this.btnNetScanLoop5X.TabIndex = 40;
            this.btnNetScanLoop5X.Text = "Start NetScan 5x";
            this.btnNetScanLoop5X.UseVisualStyleBackColor = true;
            this.btnNetScanLoop5X.Click += new System.EventHandler(this.btnNetScanLoop5X_Click);
            // 
            // bntNetscanStop
            // 
            this.bntNetscanStop.Location = new System.Drawing.Point(327, 107);
            this.bntNetscanStop.Name = "bntNetscanStop";
            this.bntNetscanStop.Size = new System.Drawing.Size(121, 23);
            this.bntNetscanStop.TabIndex = 41;
            this.bntNetscanStop.Text = "Stop NetScan";
            this.bntNetscanStop.UseVisualStyleBackColor = true;
            this.bntNetscanStop.Click += new System.EventHandler(this.bntNetscanStop_Click);
            // 
            // pageInitializations
            // 
            this.pageInitializations.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageInitializations.Controls.Add(this.btnNandAlive);
            this.pageInitializations.Controls.Add(this.btnWlan0IsUp);
            this.pageInitializations.Controls.Add(this.btnWlan1IsUp);
            this.pageInitializations.Controls.Add(this.btnWiredClient);
            this.pageInitializations.Flags = 65534;
            this.pageInitializations.LastVisibleSet = true;
            this.pageInitializations.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageInitializations.Name = "pageInitializations";
            this.pageInitializations.Size = new System.Drawing.Size(1238, 585);
            this.pageInitializations.Text = "Initializations";
            this.pageInitializations.ToolTipTitle = "Page ToolTip";
            this.pageInitializations.UniqueName = "8CC6D53DFB5A4E11E2B274F612E57C78";
            // 
            // pageServers
            // 
            this.pageServers.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageServers.Controls.Add(this.btnDaqSrvrIpAddr);
            this.pageServers.Controls.Add(this.btnEnableDagSrvr);
            this.pageServers.Controls.Add(this.btnDisableDagSrvr);
            this.pageServers.Controls.Add(this.btnDbgSrvrIpAddr);
            this.pageServers.Controls.Add(this.btnEnableDbgSrvr);
            this.pageServers.Controls.Add(this.btnDisableDbgSrvr);
            this.pageServers.Flags = 65534;
            this.pageServers.LastVisibleSet = true;
            this.pageServers.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageServers.Name = "pageServers";
            this.pageServers.Size = new System.Drawing.Size(1238, 585);
            this.pageServers.Text = "Servers";
            this.pageServers.ToolTipTitle = "Page ToolTip";
            this.pageServers.UniqueName = "00E3B115470D46C78FB79F378E0BFE7D";
            // 
            // btnDaqSrvrIpAddr
            // 
            this.btnDaqSrvrIpAddr.Location = new System.Drawing.Point(298, 78);
            this.btnDaqSrvrIpAddr.Name = "btnDaqSrvrIpAddr";
            this.btnDaqSrvrIpAddr.Size = new System.Drawing.Size(121, 23);
            this.btnDaqSrvrIpAddr.TabIndex = 43;
            this.btnDaqSrvrIpAddr.Text = "DAQ Srvr IP";
            this.btnDaqSrvrIpAddr.UseVisualStyleBackColor = true;
            this.btnDaqSrvrIpAddr.Click += new System.EventHandler(this.btnDaqSrvrIpAddr_Click);
            // 
            // btnEnableDagSrvr
            // 
            this.btnEnableDagSrvr.Location = new System.Drawing.Point(298, 107);
            this.btnEnableDagSrvr.Name = "btnEnableDagSrvr";
            this.btnEnableDagSrvr.Size = new System.Drawing.Size(121, 23);
            this.btnEnableDagSrvr.TabIndex = 44;
            this.btnEnableDagSrvr.Text = "Enable DAQ Srvr";
            this.btnEnableDagSrvr.UseVisualStyleBackColor = true;
            this.btnEnableDagSrvr.Click += new System.EventHandler(this.btnEnableDagSrvr_Click);
            // 
            // btnDisableDagSrvr
            // 
            this.btnDisableDagSrvr.Location = new System.Drawing.Point(298, 136);
            this.btnDisableDagSrvr.Name = "btnDisableDagSrvr";
            this.btnDisableDagSrvr.Size = new System.Drawing.Size(121, 23);
            this.btnDisableDagSrvr.TabIndex = 45;
            this.btnDisableDagSrvr.Text = "Disable DAQ Srvr";
            this.btnDisableDagSrvr.UseVisualStyleBackColor = true;
            this.btnDisableDagSrvr.Click += new System.EventHandler(this.btnDisableDagSrvr_Click);
            // 
            // pageStats
            // 
            this.pageStats.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageStats.Controls.Add(this.btnStartStats2X);
            this.pageStats.Controls.Add(this.btnStartStats5X);
            this.pageStats.Controls.Add(this.btnStopStats);
            this.pageStats.Controls.Add(this.btnCurrChStats);
            this.pageStats.Flags = 65534;
            this.pageStats.LastVisibleSet = true;
            this.pageStats.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageStats.Name = "pageStats";
            this.pageStats.Size = new System.Drawing.Size(967, 584);
            this.pageStats.Text = "Stats";
            this.pageStats.ToolTipTitle = "Page ToolTip";
            this.pageStats.UniqueName = "E609B0233A194F297EBEC7A115F86468";
            // 
            // pageClients
            // 
            this.pageClients.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageClients.Controls.Add(this.btnClientLoop2X);
            this.pageClients.Controls.Add(this.btnClientLoop5X);
            this.pageClients.Controls.Add(this.btnClientStop);
            this.pageClients.Controls.Add(this.btnClientsScan);
            this.pageClients.Controls.Add(this.btnClientsCount);
            this.pageClients.Controls.Add(this.btnClientsResults);
            this.pageClients.Flags = 65534;
            this.pageClients.LastVisibleSet = true;
            this.pageClients.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageClients.Name = "pageClients";
            this.pageClients.Size = new System.Drawing.Size(1238, 585);
            this.pageClients.Text = "Clients";
            this.pageClients.ToolTipTitle = "Page ToolTip";
            this.pageClients.UniqueName = "CF645CD3040A4AF965BB4019E03C492E";
            // 
            // btnClientLoop2X
            // 
            this.btnClientLoop2X.Location = new System.Drawing.Point(289, 49);
            this.btnClientLoop2X.Name = "btnClientLoop2X";
            this.btnClientLoop2X.Size = new System.Drawing.Size(121, 23);
            this.btnClientLoop2X.TabIndex = 42;
            this.btnClientLoop2X.Text = "Start Client Loop 2.4x";
            this.btnClientLoop2X.UseVisualStyleBackColor = true;
            this.btnClientLoop2X.Click += new System.EventHandler(this.btnClientLoop2X_Click);
            // 
            // btnClientLoop5X
            // 
            this.btnClientLoop5X.Location = new System.Drawing.Point(289, 78);
            this.btnClientLoop5X.Name = "btnClientLoop5X";
            this.btnClientLoop5X.Size = new System.Drawing.Size(121, 23);
            this.btnClientLoop5X.TabIndex = 43;
            this.btnClientLoop5X.Text = "Start Client Loop 5x";
            this.btnClientLoop5X.UseVisualStyleBackColor = true;
            this.btnClientLoop5X.Click += new System.EventHandler(this.btnClientLoop5X_Click);
            // 
            // btnClientStop
            // 
            this.btnClientStop.Location = new System.Drawing.Point(289, 107);
            this.btnClientStop.Name = "btnClientStop";
            this.btnClientStop.Size = new System.Drawing.Size(121, 23);
            this.btnClientStop.TabIndex = 44;
            this.btnClientStop.Text = "Stop Client Loop";
            this.btnClientStop.UseVisualStyleBackColor = true;
            this.btnClientStop.Click += new System.EventHandler(this.btnClientStop_Click);
            // 
            // pageAirHORN
            // 
            this.pageAirHORN.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageAirHORN.Controls.Add(this.btnStartAirHORN2X);
            this.pageAirHORN.Controls.Add(this.btnStartAirHORN5X);
            this.pageAirHORN.Controls.Add(this.btnStopAirHORN);
            this.pageAirHORN.Flags = 65534;
            this.pageAirHORN.LastVisibleSet = true;
            this.pageAirHORN.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageAirHORN.Name = "pageAirHORN";
            this.pageAirHORN.Size = new System.Drawing.Size(967, 584);
            this.pageAirHORN.Text = "AirHORN";
            this.pageAirHORN.ToolTipTitle = "Page ToolTip";
            this.pageAirHORN.UniqueName = "A562B6EFC845472A398C69F661F6D273";
            // 
            // pageIMMI
            // 
            this.pageIMMI.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageIMMI.Controls.Add(this.btnStartIMMID2X);
            this.pageIMMI.Controls.Add(this.btnStartIMMID5X);
            this.pageIMMI.Controls.Add(this.btnStopIMMID);
            this.pageIMMI.Flags = 65534;
            this.pageIMMI.LastVisibleSet = true;
            this.pageIMMI.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageIMMI.Name = "pageIMMI";
            this.pageIMMI.Size = new System.Drawing.Size(967, 584);
            this.pageIMMI.Text = "IMMI";
            this.pageIMMI.ToolTipTitle = "Page ToolTip";
            this.pageIMMI.UniqueName = "ED78D7858DFA428A8EB0820AE2CF1C62";
            // 
            // pageSpectrum
            // 
            this.pageSpectrum.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageSpectrum.Controls.Add(this.btnStartSpectrum2X);
            this.pageSpectrum.Controls.Add(this.btnStopSpectrum);
            this.pageSpectrum.Controls.Add(this.btnStartSpectrum5X);
            this.pageSpectrum.Flags = 65534;
            this.pageSpectrum.LastVisibleSet = true;
            this.pageSpectrum.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageSpectrum.Name = "pageSpectrum";
            this.pageSpectrum.Size = new System.Drawing.Size(967, 584);
            this.pageSpectrum.Text = "Spectrum";
            this.pageSpectrum.ToolTipTitle = "Page ToolTip";
            this.pageSpectrum.UniqueName = "EA56452226434D5A16A910FF2222729F";
            // 
            // pageMiscellaneous
            // 
            this.pageMiscellaneous.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageMiscellaneous.Controls.Add(this.btnTxAsyncClientCommand);
            this.pageMiscellaneous.Controls.Add(this.btnResetWifi);
            this.pageMiscellaneous.Controls.Add(this.btnIfConfig2X);
            this.pageMiscellaneous.Controls.Add(this.btnIfConfig5X);
            this.pageMiscellaneous.Controls.Add(this.btnSetSSID2x);
            this.pageMiscellaneous.Flags = 65534;
            this.pageMiscellaneous.LastVisibleSet = true;
            this.pageMiscellaneous.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageMiscellaneous.Name = "pageMiscellaneous";
            this.pageMiscellaneous.Size = new System.Drawing.Size(967, 584);
            this.pageMiscellaneous.Text = "Miscellaneous";
            this.pageMiscellaneous.ToolTipTitle = "Page ToolTip";
            this.pageMiscellaneous.UniqueName = "E6E3EB1B5436498BB9B01168B39A0EC6";
            // 
            // btnTxAsyncClientCommand
            // 
            this.btnTxAsyncClientCommand.Location = new System.Drawing.Point(430, 51);
            this.btnTxAsyncClientCommand.Name = "btnTxAsyncClientCommand";
            this.btnTxAsyncClientCommand.Size = new System.Drawing.Size(121, 23);
            this.btnTxAsyncClientCommand.TabIndex = 41;
            this.btnTxAsyncClientCommand.Text = "Tx AsyncClient Command";
            this.btnTxAsyncClientCommand.UseVisualStyleBackColor = true;
            this.btnTxAsyncClientCommand.Click += new System.EventHandler(this.btnTxAsyncClientCommand_Click);
            // 
            // btnResetWifi
            // 
            this.btnResetWifi.Location = new System.Drawing.Point(279, 51);
            this.btnResetWifi.Name = "btnResetWifi";
            this.btnResetWifi.Size = new System.Drawing.Size(121, 23);
            this.btnResetWifi.TabIndex = 40;
            this.btnResetWifi.Text = "Reset Wi-Fi";
            this.btnResetWifi.UseVisualStyleBackColor = true;
            // 
            // pagePassword
            // 
            this.pagePassword.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pagePassword.Controls.Add(this.kryptonLabel2);
            this.pagePassword.Controls.Add(this.kryptonLabel1);
            this.pagePassword.Controls.Add(this.txtNewPassword);
            this.pagePassword.Controls.Add(this.txtOldPassword);
            this.pagePassword.Controls.Add(this.txtLogin);
            this.pagePassword.Controls.Add(this.btnLogin);
            this.pagePassword.Controls.Add(this.btnChangePassword);
            this.pagePassword.Flags = 65534;
            this.pagePassword.LastVisibleSet = true;
            this.pagePassword.MinimumSize = new System.Drawing.Size(50, 50);
            this.pagePassword.Name = "pagePassword";
            this.pagePassword.Size = new System.Drawing.Size(1238, 585);
            this.pagePassword.Text = "Password";
            this.pagePassword.ToolTipTitle = "Page ToolTip";
            this.pagePassword.UniqueName = "4273696DAAA45233978C3E1AD805492B";
            // 
            // kryptonLabel2
            // 
            this.kryptonLabel2.Location = new System.Drawing.Point(70, 207);
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Size = new System.Drawing.Size(90, 20);
            this.kryptonLabel2.TabIndex = 18;
            this.kryptonLabel2.Values.Text = "New Password";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(70, 149);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(85, 20);
            this.kryptonLabel1.TabIndex = 17;
            this.kryptonLabel1.Values.Text = "Old Password";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new System.Drawing.Point(67, 183);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new System.Drawing.Size(100, 20);
            this.txtNewPassword.TabIndex = 16;
            // 
            // txtOldPassword
            // 
            this.txtOldPassword.Location = new System.Drawing.Point(67, 125);
            this.txtOldPassword.Name = "txtOldPassword";
            this.txtOldPassword.Size = new System.Drawing.Size(100, 20);
            this.txtOldPassword.TabIndex = 15;
            // 
            // txtLogin
            // 
            this.txtLogin.Location = new System.Drawing.Point(67, 49);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(100, 20);
            this.txtLogin.TabIndex = 14;
            this.txtLogin.Text = "admin";
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(173, 49);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(121, 23);
            this.btnLogin.TabIndex = 13;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.Location = new System.Drawing.Point(173, 154);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(121, 23);
            this.btnChangePassword.TabIndex = 12;
            this.btnChangePassword.Text = "Change Password";
            this.btnChangePassword.UseVisualStyleBackColor = true;
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            // 
            // pageUCICommands
            // 
            this.pageUCICommands.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageUCICommands.Controls.Add(this.btnDeleteUCI);
            this.pageUCICommands.Controls.Add(this.btnInitUCI);
            this.pageUCICommands.Flags = 65534;
            this.pageUCICommands.LastVisibleSet = true;
            this.pageUCICommands.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageUCICommands.Name = "pageUCICommands";
            this.pageUCICommands.Size = new System.Drawing.Size(1238, 585);
            this.pageUCICommands.Text = "UCI Commands";
            this.pageUCICommands.ToolTipTitle = "Page ToolTip";
            this.pageUCICommands.UniqueName = "56B146A5525E49B69E8BB4C586D0F656";
            // 
            // btnDeleteUCI
            // 
            this.btnDeleteUCI.Location = new System.Drawing.Point(140, 109);
            this.btnDeleteUCI.Name = "btnDeleteUCI";
            this.btnDeleteUCI.Size = new System.Drawing.Size(90, 25);
            this.btnDeleteUCI.TabIndex = 1;
            this.btnDeleteUCI.Values.Text = "Delete UCI";
            this.btnDeleteUCI.Click += new System.EventHandler(this.btnDeleteUCI_Click);
            // 
            // btnInitUCI
            // 
            this.btnInitUCI.Location = new System.Drawing.Point(140, 63);
            this.btnInitUCI.Name = "btnInitUCI";
            this.btnInitUCI.Size = new System.Drawing.Size(90, 25);
            this.btnInitUCI.TabIndex = 0;
            this.btnInitUCI.Values.Text = "Init UCI";
            this.btnInitUCI.Click += new System.EventHandler(this.btnInitUCI_Click);
            // 
            // pageDCSPolicies
            // 
            this.pageDCSPolicies.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageDCSPolicies.Controls.Add(this.btnSetPolicy05_5X);
            this.pageDCSPolicies.Controls.Add(this.btnSetPolicy04_5X);
            this.pageDCSPolicies.Controls.Add(this.btnSetPolicy03_5X);
            this.pageDCSPolicies.Controls.Add(this.btnSetPolicy05_24X);
            this.pageDCSPolicies.Controls.Add(this.btnSetPolicy04_24X);
            this.pageDCSPolicies.Controls.Add(this.btnSetPolicy03_24X);
            this.pageDCSPolicies.Controls.Add(this.kryptonLabel4);
            this.pageDCSPolicies.Controls.Add(this.kryptonLabel3);
            this.pageDCSPolicies.Controls.Add(this.btnSetPolicy02_5X);
            this.pageDCSPolicies.Controls.Add(this.btnSetPolicy01_5X);
            this.pageDCSPolicies.Controls.Add(this.btnGetDCSPolices5X);
            this.pageDCSPolicies.Controls.Add(this.btnSetPolicy02_24X);
            this.pageDCSPolicies.Controls.Add(this.btnSetPolicy01_24X);
            this.pageDCSPolicies.Controls.Add(this.btnGetDCSPolices24X);
            this.pageDCSPolicies.Flags = 65534;
            this.pageDCSPolicies.LastVisibleSet = true;
            this.pageDCSPolicies.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageDCSPolicies.Name = "pageDCSPolicies";
            this.pageDCSPolicies.Size = new System.Drawing.Size(1238, 585);
            this.pageDCSPolicies.Text = "DCS Policies";
            this.pageDCSPolicies.ToolTipTitle = "Page ToolTip";
            this.pageDCSPolicies.UniqueName = "EA0531FC6982446CBDB9AA48CDD06729";
            // 
            // btnSetPolicy05_5X
            // 
            this.btnSetPolicy05_5X.Location = new System.Drawing.Point(257, 237);
            this.btnSetPolicy05_5X.Name = "btnSetPolicy05_5X";
            this.btnSetPolicy05_5X.Size = new System.Drawing.Size(109, 25);
            this.btnSetPolicy05_5X.TabIndex = 13;
            this.btnSetPolicy05_5X.Values.Text = "Set Policy 05";
            this.btnSetPolicy05_5X.Click += new System.EventHandler(this.btnSetPolicy05_5X_Click);
            // 
            // btnSetPolicy04_5X
            // 
            this.btnSetPolicy04_5X.Location = new System.Drawing.Point(257, 206);
            this.btnSetPolicy04_5X.Name = "btnSetPolicy04_5X";
            this.btnSetPolicy04_5X.Size = new System.Drawing.Size(109, 25);
            this.btnSetPolicy04_5X.TabIndex = 12;
            this.btnSetPolicy04_5X.Values.Text = "Set Policy 04";
            this.btnSetPolicy04_5X.Click += new System.EventHandler(this.btnSetPolicy04_5X_Click);
            // 
            // btnSetPolicy03_5X
            // 
            this.btnSetPolicy03_5X.Location = new System.Drawing.Point(255, 175);
            this.btnSetPolicy03_5X.Name = "btnSetPolicy03_5X";
            this.btnSetPolicy03_5X.Size = new System.Drawing.Size(109, 25);
            this.btnSetPolicy03_5X.TabIndex = 11;
            this.btnSetPolicy03_5X.Values.Text = "Set Policy 03";
            this.btnSetPolicy03_5X.Click += new System.EventHandler(this.btnSetPolicy03_5X_Click);
            // 
            // btnSetPolicy05_24X
            // 
            this.btnSetPolicy05_24X.Location = new System.Drawing.Point(46, 237);
            this.btnSetPolicy05_24X.Name = "btnSetPolicy05_24X";
            this.btnSetPolicy05_24X.Size = new System.Drawing.Size(109, 25);
            this.btnSetPolicy05_24X.TabIndex = 10;
            this.btnSetPolicy05_24X.Values.Text = "Set Policy 05";
            this.btnSetPolicy05_24X.Click += new System.EventHandler(this.btnSetPolicy05_24X_Click);
            // 
            // btnSetPolicy04_24X
            // 
            this.btnSetPolicy04_24X.Location = new System.Drawing.Point(46, 206);
            this.btnSetPolicy04_24X.Name = "btnSetPolicy04_24X";
            this.btnSetPolicy04_24X.Size = new System.Drawing.Size(109, 25);
            this.btnSetPolicy04_24X.TabIndex = 9;
            this.btnSetPolicy04_24X.Values.Text = "Set Policy 04";
            this.btnSetPolicy04_24X.Click += new System.EventHandler(this.btnSetPolicy04_24X_Click);
            // 
            // btnSetPolicy03_24X
            // 
            this.btnSetPolicy03_24X.Location = new System.Drawing.Point(44, 175);
            this.btnSetPolicy03_24X.Name = "btnSetPolicy03_24X";
            this.btnSetPolicy03_24X.Size = new System.Drawing.Size(109, 25);
            this.btnSetPolicy03_24X.TabIndex = 8;
            this.btnSetPolicy03_24X.Values.Text = "Set Policy 03";
            this.btnSetPolicy03_24X.Click += new System.EventHandler(this.btnSetPolicy03_24X_Click);
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(267, 35);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(77, 20);
            this.kryptonLabel4.TabIndex = 7;
            this.kryptonLabel4.Values.Text = "5X Channels";
            // 
            // kryptonLabel3
            // 
            this.kryptonLabel3.Location = new System.Drawing.Point(56, 35);
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Size = new System.Drawing.Size(84, 20);
            this.kryptonLabel3.TabIndex = 6;
            this.kryptonLabel3.Values.Text = "24X Channels";
            // 
            // btnSetPolicy02_5X
            // 
            this.btnSetPolicy02_5X.Location = new System.Drawing.Point(255, 144);
            this.btnSetPolicy02_5X.Name = "btnSetPolicy02_5X";
            this.btnSetPolicy02_5X.Size = new System.Drawing.Size(109, 25);
            this.btnSetPolicy02_5X.TabIndex = 5;
            this.btnSetPolicy02_5X.Values.Text = "Set Policy 02";
            this.btnSetPolicy02_5X.Click += new System.EventHandler(this.btnSetPolicy02_5X_Click);
            // 
            // btnSetPolicy01_5X
            // 
            this.btnSetPolicy01_5X.Location = new System.Drawing.Point(255, 113);
            this.btnSetPolicy01_5X.Name = "btnSetPolicy01_5X";
            this.btnSetPolicy01_5X.Size = new System.Drawing.Size(109, 25);
            this.btnSetPolicy01_5X.TabIndex = 4;
            this.btnSetPolicy01_5X.Values.Text = "Set Policy 01";
            this.btnSetPolicy01_5X.Click += new System.EventHandler(this.btnSetPolicy01_5X_Click);
            // 
            // btnGetDCSPolices5X
            // 
            this.btnGetDCSPolices5X.Location = new System.Drawing.Point(255, 62);
            this.btnGetDCSPolices5X.Name = "btnGetDCSPolices5X";
            this.btnGetDCSPolices5X.Size = new System.Drawing.Size(109, 25);
            this.btnGetDCSPolices5X.TabIndex = 3;
            this.btnGetDCSPolices5X.Values.Text = "Get DCS Policies";
            this.btnGetDCSPolices5X.Click += new System.EventHandler(this.btnGetDCSPolices5X_Click);
            // 
            // btnSetPolicy02_24X
            // 
            this.btnSetPolicy02_24X.Location = new System.Drawing.Point(44, 144);
            this.btnSetPolicy02_24X.Name = "btnSetPolicy02_24X";
            this.btnSetPolicy02_24X.Size = new System.Drawing.Size(109, 25);
            this.btnSetPolicy02_24X.TabIndex = 2;
            this.btnSetPolicy02_24X.Values.Text = "Set Policy 02";
            this.btnSetPolicy02_24X.Click += new System.EventHandler(this.btnSetPolicy02_24X_Click);
            // 
            // btnSetPolicy01_24X
            // 
            this.btnSetPolicy01_24X.Location = new System.Drawing.Point(44, 113);
            this.btnSetPolicy01_24X.Name = "btnSetPolicy01_24X";
            this.btnSetPolicy01_24X.Size = new System.Drawing.Size(109, 25);
            this.btnSetPolicy01_24X.TabIndex = 1;
            this.btnSetPolicy01_24X.Values.Text = "Set Policy 01";
            this.btnSetPolicy01_24X.Click += new System.EventHandler(this.btnSetPolicy01_24X_Click);
            // 
            // btnGetDCSPolices24X
            // 
            this.btnGetDCSPolices24X.Location = new System.Drawing.Point(44, 62);
            this.btnGetDCSPolices24X.Name = "btnGetDCSPolices24X";
            this.btnGetDCSPolices24X.Size = new System.Drawing.Size(109, 25);
            this.btnGetDCSPolices24X.TabIndex = 0;
            this.btnGetDCSPolices24X.Values.Text = "Get DCS Policies";
            this.btnGetDCSPolices24X.Click += new System.EventHandler(this.btnGetDCSPolices24X_Click);
            // 
            // kryptonManager1
            // 
            this.kryptonManager1.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Office2007Black;
            // 
            // pageBaseCmds
            // 
            this.pageBaseCmds.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.pageBaseCmds.Controls.Add(this.btnQueryNantx);
            this.pageBaseCmds.Controls.Add(this.btnSingleAirHORN);
            this.pageBaseCmds.Controls.Add(this.btnDebugLog);
            this.pageBaseCmds.Controls.Add(this.btnSetChannel);
            this.pageBaseCmds.Controls.Add(this.btnPrepAirHORN);
            this.pageBaseCmds.Controls.Add(this.btnKillAll);
            this.pageBaseCmds.Flags = 65534;
            this.pageBaseCmds.LastVisibleSet = true;
            this.pageBaseCmds.MinimumSize = new System.Drawing.Size(50, 50);
            this.pageBaseCmds.Name = "pageBaseCmds";
            this.pageBaseCmds.Size = new System.Drawing.Size(1238, 585);
            this.pageBaseCmds.StateCommon.Page.Color1 = System.Drawing.Color.Silver;
            this.pageBaseCmds.Text = "Base";
            this.pageBaseCmds.ToolTipTitle = "Page ToolTip";
            this.pageBaseCmds.UniqueName = "CE2FB0A7DF4144DE2DA3B22E5D255A20";
            // 
            // btnKillAll
            // 
            this.btnKillAll.Location = new System.Drawing.Point(63, 44);
            this.btnKillAll.Name = "btnKillAll";
            this.btnKillAll.Size = new System.Drawing.Size(90, 25);
            this.btnKillAll.TabIndex = 21;
            this.btnKillAll.Values.Text = "Kill All";
            this.btnKillAll.Click += new System.EventHandler(this.btnKillAll_Click);
            // 
            // btnPrepAirHORN
            // 
            this.btnPrepAirHORN.Location = new System.Drawing.Point(65, 94);
            this.btnPrepAirHORN.Name = "btnPrepAirHORN";
            this.btnPrepAirHORN.Size = new System.Drawing.Size(90, 25);
            this.btnPrepAirHORN.TabIndex = 22;
            this.btnPrepAirHORN.Values.Text = "Prep AirHORN";
            this.btnPrepAirHORN.Click += new System.EventHandler(this.btnPrepAirHORN_Click);
            // 
            // btnSetChannel
            // 
            this.btnSetChannel.Location = new System.Drawing.Point(67, 144);
            this.btnSetChannel.Name = "btnSetChannel";
            this.btnSetChannel.Size = new System.Drawing.Size(90, 25);
            this.btnSetChannel.TabIndex = 23;
            this.btnSetChannel.Values.Text = "Set Channel";
            this.btnSetChannel.Click += new System.EventHandler(this.btnSetChannel_Click);
            // 
            // btnDebugLog
            // 
            this.btnDebugLog.Location = new System.Drawing.Point(320, 44);
            this.btnDebugLog.Name = "btnDebugLog";
            this.btnDebugLog.Size = new System.Drawing.Size(90, 25);
            this.btnDebugLog.TabIndex = 24;
            this.btnDebugLog.Values.Text = "Debug Log";
            this.btnDebugLog.Click += new System.EventHandler(this.btnDebugLog_Click);
            // 
            // btnSingleAirHORN
            // 
            this.btnSingleAirHORN.Location = new System.Drawing.Point(67, 193);
            this.btnSingleAirHORN.Name = "btnSingleAirHORN";
            this.btnSingleAirHORN.Size = new System.Drawing.Size(121, 25);
            this.btnSingleAirHORN.TabIndex = 25;
            this.btnSingleAirHORN.Values.Text = "AirHORN Single";
            this.btnSingleAirHORN.Click += new System.EventHandler(this.btnSingleAirHORN_Click);
            // 
            // btnQueryNantx
            // 
            this.btnQueryNantx.Location = new System.Drawing.Point(67, 239);
            this.btnQueryNantx.Name = "btnQueryNantx";
            this.btnQueryNantx.Size = new System.Drawing.Size(121, 25);
            this.btnQueryNantx.TabIndex = 26;
            this.btnQueryNantx.Values.Text = "Query Nantx";
            this.btnQueryNantx.Click += new System.EventHandler(this.btnQueryNantx_Click);
            // 
            // frmTestCmds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1240, 611);
            this.Controls.Add(this.navTests);
            this.Name = "frmTestCmds";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.Text = "Test OpenWRT Commands";
            ((System.ComponentModel.ISupportInitialize)(this.navTests)).EndInit();
            this.navTests.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageChannel)).EndInit();
            this.pageChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageTxPower)).EndInit();
            this.pageTxPower.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageNetScan)).EndInit();
            this.pageNetScan.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageInitializations)).EndInit();
            this.pageInitializations.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageServers)).EndInit();
            this.pageServers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageStats)).EndInit();
            this.pageStats.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageClients)).EndInit();
            this.pageClients.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageAirHORN)).EndInit();
            this.pageAirHORN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageIMMI)).EndInit();
            this.pageIMMI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageSpectrum)).EndInit();
            this.pageSpectrum.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageMiscellaneous)).EndInit();
            this.pageMiscellaneous.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pagePassword)).EndInit();
            this.pagePassword.ResumeLayout(false);
            this.pagePassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageUCICommands)).EndInit();
            this.pageUCICommands.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageDCSPolicies)).EndInit();
            this.pageDCSPolicies.ResumeLayout(false);
            this.pageDCSPolicies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageBaseCmds)).EndInit();
            this.pageBaseCmds.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }            
}
