/*
 * Wraps the Windows Firewall COM API to read whether the current profile's firewall is on, add an
 * authorized program or a globally open port to that profile, and ask whether a TCP port is
 * allowed. Each public method gets a new manager object through GetFirewallManager, so no state is
 * kept between calls. Failures inside the guarded Add and IsPortAllowed calls come back as false
 * rather than as exceptions.
 */
using System;
using NetFwTypeLib;

namespace OpenwrtNAN
{
    public class FireWall
    {
        private const string CLSID_FIREWALL_MANAGER = "{304CE942-6E39-40D8-943A-B913C40C9CD4}";
        private const string PROGID_AUTHORIZED_APPLICATION = "HNetCfg.FwAuthorizedApplication";
        private const string PROGID_OPEN_PORT = "HNetCfg.FWOpenPort";

        /// <summary>
        /// Activates the manager from its class id; "as" yields null if the object lacks INetFwMgr,
        /// so callers would then fail on first member access.
        /// </summary>
        private static INetFwMgr GetFirewallManager()
        {
            Type objectType = Type.GetTypeFromCLSID(new Guid(CLSID_FIREWALL_MANAGER));
            return Activator.CreateInstance(objectType) as INetFwMgr;
        }

        /// <summary>
        /// Check if Firewall is enabled for this computer!
        /// </summary>
        /// <returns></returns>
        public static bool IsFirewallEnabled()
        {
            // No try/catch here, so activation or policy read errors reach the caller.
            INetFwMgr fwMgr = GetFirewallManager();
            return fwMgr.LocalPolicy.CurrentProfile.FirewallEnabled;
        }

        /// <summary>
        /// Allow application(our int) to communitcate through the Firewall
        /// </summary>
        /// <param name="title"></param>
        /// <param name="applicationPath"></param>
        /// <param name="scope"></param>
        /// <param name="ipVersion"></param>
        /// <returns></returns>
        public static bool AuthorizeApplication(string title, string applicationPath,
            NET_FW_SCOPE_ scope, NET_FW_IP_VERSION_ ipVersion)
        {
            // The entry is built before the manager is fetched; only the Add call below is
            // guarded, so errors before it propagate.
            Type type = Type.GetTypeFromProgID(PROGID_AUTHORIZED_APPLICATION);
            INetFwAuthorizedApplication auth = Activator.CreateInstance(type) as INetFwAuthorizedApplication;
            auth.Name = title;
            auth.ProcessImageFileName = applicationPath;
            auth.Scope = scope;
            auth.IpVersion = ipVersion;
            auth.Enabled = true;
            INetFwMgr fwMgr = GetFirewallManager();

            try
            {
                // Registers the program in the current profile only; any exception from the add is
                // reported as false.
                fwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(auth);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Open desired port to our application
        /// </summary>
        /// <param name="title"></param>
        /// <param name="portNo"></param>
        /// <param name="scope"></param>
        /// <param name="protocol"></param>
        /// <param name="ipVersion"></param>
        /// <returns></returns>
        public static bool GloballyOpenPort(string title, int portNo,
            NET_FW_SCOPE_ scope, NET_FW_IP_PROTOCOL_ protocol,
            NET_FW_IP_VERSION_ ipVersion)
        {
            Type type = Type.GetTypeFromProgID(PROGID_OPEN_PORT);

            // Only the name, port, scope, protocol and IP version are set here.
            INetFwOpenPort port = Activator.CreateInstance(type) as INetFwOpenPort;

            port.Name = title;
            port.Port = portNo;
            port.Scope = scope;
            port.Protocol = protocol;
            port.IpVersion = ipVersion;

            INetFwMgr fwMgr = GetFirewallManager();

            try
            {
                // Any exception from adding the port to the current profile is reported as false.
                fwMgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Add(port);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static bool IsPortAllowed(int iPortNo)
        {

            bool bAllowed = false;
            INetFwMgr fwMgr = GetFirewallManager();
            object RemoteAddrString, AdminString;

            try
            {
                // Null image name and local address, TCP only, any IP version.
                fwMgr.IsPortAllowed(null, NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY, iPortNo, null, NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP, out RemoteAddrString, out AdminString);
                // The first out value is unboxed as bool; any other type throws and returns false.
                bAllowed = (bool)RemoteAddrString;
            }
            catch (Exception)
            {
                return false;
            }

            return bAllowed;
        }
    }
}
