using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace OpenwrtNAN
{
    /// <summary>
    /// Called with the reply once an asynchronous command has been answered.
    /// </summary>
    public delegate void Delegate_TxAsyncReply(nan_msg_response oResponse, byte[] abyData, int iNBytesReceived);

    /// <summary>
    /// Sends one command (op type and interface, no further arguments) to the WifiBuilder on a
    /// background thread through a TxSyncClient, so the caller does not wait; the reply goes to
    /// the callback when one is given.
    /// </summary>
    public class TxAsyncClient
    {
        private string m_strIpRemoteServer;
        private int m_iTcpPort;
        private nan_op_common m_oRequest;
        private Delegate_TxAsyncReply m_Callback;

        public TxAsyncClient(string strRemoteIpAddress, int iTcpPort, NAN_COMMAND eCommand, string strInterface, Delegate_TxAsyncReply Callback)
        {
            m_strIpRemoteServer = strRemoteIpAddress;
            m_iTcpPort = iTcpPort;
            m_Callback = Callback;

            m_oRequest = new nan_op_common();
            m_oRequest.type = (ushort)socklib.htons((System.Int16)eCommand);
            m_oRequest.length = (ushort)socklib.htons((System.Int16)Marshal.SizeOf(typeof(nan_op_common)));
            m_oRequest.iface = strInterface;

            Thread thd = new Thread(new ThreadStart(SendReceive_I));
            thd.IsBackground = true;
            thd.Start();
        }

        private void SendReceive_I()
        {
            byte[] abyData = new byte[4096];
            int iNBytesSent = 0;
            int iNBytesReceived = 0;

            TxSyncClient txClient = new TxSyncClient(m_strIpRemoteServer, m_iTcpPort);
            if (txClient.SendReceive(m_oRequest, abyData, abyData.Length, ref iNBytesSent, ref iNBytesReceived) && m_Callback != null)
            {
                m_Callback(txClient.LastResponse, abyData, iNBytesReceived);
            }
        }
    }
}
