/*
 * Sends one fixed-size nan_op_common request over TCP to a remote device and reads back a
 * nan_msg_response header, plus an optional payload, into the caller's buffer. The constructor
 * opens the socket only for two accepted ports and not in demo mode. Each successful exchange
 * closes the socket, so later calls on the same instance return false. A magic_rand value taken
 * from each response is kept in a static field and stamped into the next request from any
 * instance. A static lock makes exchanges from all instances run one at a time.
 */
using CalvaTro;
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace OpenwrtNAN
{
    public class TxSyncClient
    {
        /// <summary>
        /// Default only; the constructor always overwrites it with its port argument.
        /// </summary>
        private int m_iTcpPort = 7559;

        private const int SEGMENT_SIZE = 4096;

        private Socket m_soTcp;
        private string m_strIpRemoteServer;

        private int s_iSendTimeoutMSec = 10000;
        private int s_iReceiveTimeoutMSec = 15000;
        /// <summary>
        /// Static, so every client instance echoes the value from the most recent response received
        /// by any instance.
        /// </summary>
        private static int s_iLastMagicRand = 0;
        private static object syncRoot = new object();

        private int s_iReceiveTimeoutMSec_Data = 15000;
        private byte[] s_axxTxBuffer;
        /// <summary>
        /// Set to the marshalled size of nan_op_common before every send; that is the number of
        /// bytes SmartTcpSend is told to transmit.
        /// </summary>
        public volatile int m_iSegmentSize = SEGMENT_SIZE;
        public SocketError LastSocketError;
        public nan_msg_response LastResponse;

        public int SendTimeoutMSec { get { return s_iSendTimeoutMSec; }
            set { s_iSendTimeoutMSec = value; }
        }
       
        public int ReceiveTimeoutMSec {
            get { return s_iReceiveTimeoutMSec; }
            set { s_iReceiveTimeoutMSec = value; }
        }

        public int ReceiveTimeoutMSec_Data {
            get { return s_iReceiveTimeoutMSec_Data; }
            set { s_iReceiveTimeoutMSec_Data = value; }
        }
       
        public byte[] TxBuffer { get { return s_axxTxBuffer; } set { s_axxTxBuffer = value; } }

        public int LastMagicRand
        {
            get { return s_iLastMagicRand; }
            set { s_iLastMagicRand = value; }
        }

        public TxSyncClient(string strRemoteIpAddress, int iTcpPort)
        {
            m_iTcpPort = iTcpPort;
            m_strIpRemoteServer = strRemoteIpAddress;
            LastResponse = new nan_msg_response();

            if (OpenwrtGlobals.RunInDemoMode)
            {
                return;
            }

            CreateOurSocket_I();

        }

        /// <summary>
        /// Only ports 7559 and 7562 create a socket; any other port returns false and leaves
        /// m_soTcp null, which makes every later exchange return false. A null socket shows an
        /// error box but still returns true.
        /// </summary>
        private bool CreateOurSocket_I()
        {
            int iResult = m_iTcpPort;
            switch (iResult)
            {
                case 7559:
                case 7562:
                    {
                        m_soTcp = null;
                        TxBuffer = new byte[SEGMENT_SIZE];

                        try
                        {
                            m_soTcp = socklib.CreateClientSocket(m_strIpRemoteServer, m_iTcpPort, ref LastSocketError);
                            if (m_soTcp == null)
                            {
                                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("*** ERROR[141]\nFailed to create client socket.\n",
                                    "Network Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            }
                        }
                        catch (Exception)
                        {
                            return false;
                        }

                        return true;
                    }
            }
            return false;
        }


        /// <summary>
        /// Demo mode returns false without touching the network.
        /// </summary>
        public bool SendReceive(nan_op_common msg, byte[] ReceiveBuffer, int iMaxSize, ref int iNBytesSent, ref int iNBytesReceived)
        {
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return false;
            }

            lock (syncRoot)
            {
                return SendReceive_I(msg, ReceiveBuffer, iMaxSize, ref iNBytesSent, ref iNBytesReceived);
            }
        }


        bool SendReceive_I(nan_op_common msg, byte[] ReceiveBuffer, int iMaxSize, ref int iNBytesSent, ref int iNBytesReceived)
        {
            if (m_soTcp == null)
            {
                return false;
            }

            // Both fields are written in network byte order before the struct is serialized; the
            // version is always 1000.
            msg.magic_rand = socklib.htonl(LastMagicRand);
            msg.version = (ushort)socklib.htons(1000);

            m_iSegmentSize = Marshal.SizeOf(typeof(nan_op_common));

            TxBuffer = socklib.StructureToByteArray(msg);

            if (socklib.SmartTcpSend(m_soTcp, TxBuffer, m_iSegmentSize, SendTimeoutMSec, ref iNBytesSent) == false)
            {
                // A failed send is treated as fatal only if a 100 ms ping also fails; if the ping
                // succeeds, the method still goes on to wait for a response.
                if (Pinger.PingTest(m_strIpRemoteServer, 100) == false)
                {
                    return false;
                }
            }

            if (socklib.SmartTcpReceive(m_soTcp, ReceiveBuffer, ReceiveTimeoutMSec, ref iNBytesReceived) == true)
            {
                if (iNBytesReceived > 0)
                {
                    nan_msg_response Response = new nan_msg_response();
                    socklib.ByteArrayToStructure(ReceiveBuffer, ref Response);

                    // ...and convert it to the proper endianess from the system's endianess.
                    Response.type = (ushort)socklib.ntohs((short)Response.type);
                    Response.length = (ushort)socklib.ntohs((short)Response.length);

                    // Header fields arrive big-endian and are converted in place before being
                    // copied into LastResponse.
                    Response.status = socklib.ntohl(Response.status);
                    Response.data_length = socklib.ntohl(Response.data_length);
                    Response.resp_type = (ushort)socklib.ntohs((short)Response.resp_type);
                    Response.resp_counter = socklib.ntohl(Response.resp_counter);
                    Response.magic_rand = socklib.ntohl(Response.magic_rand);

                    LastResponse.type = Response.type;
                    LastResponse.length = Response.length;
                    LastResponse.status = Response.status;
                    LastResponse.data_length = Response.data_length;
                    LastResponse.resp_type = Response.resp_type;
                    LastResponse.resp_counter = Response.resp_counter;
                    LastResponse.magic_rand = Response.magic_rand;

                    LastMagicRand = Response.magic_rand;

                    // From here on, iNBytesReceived counts only payload bytes; the payload is read
                    // into the same ReceiveBuffer, overwriting the header bytes.
                    iNBytesReceived = 0;

                    if (Response.data_length > 0)
                    {
                        // The payload is read only if data_length is strictly smaller than
                        // iMaxSize; otherwise an error box is shown and the payload is left
                        // unread.
                        if (Response.data_length < iMaxSize)
                        {
                            if ((socklib.SmartTcpReceive(m_soTcp, ReceiveBuffer, ReceiveTimeoutMSec_Data, ref iNBytesReceived) == false)
                                || (iNBytesReceived < Response.data_length))
                            {
                                string strInfo = String.Format("*** ERROR: SmartTcpReceive: Expected {0} bytes, only {1} were received...",
                                    Response.data_length, iNBytesReceived);
                            }
                        }
                        else
                        {
                            ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show(String.Format("*** ERROR: TcpReceive: Data length ({0}) exceeds buffer size ({1}).",
                                Response.data_length, iMaxSize), "Network Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        }
                    }

                }
            }

            // Reached whether or not anything was received, so the method returns true even when
            // the response never arrived.
            m_soTcp.Close();
            m_soTcp = null;

            return true;
        }

    }
}
