using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;

namespace OpenwrtNAN
{
    /// <summary>
    /// The local TCP server (port 7561, opened in the firewall by frmSelectLocalInterface) to
    /// which the WifiBuilder pushes its acquisition data as nan_msg_daqdata frames. The first use
    /// of Instance starts it listening; each frame received is kept, in host byte order, as
    /// LastDaqData.
    /// </summary>
    public class DaqServer
    {
        public const int DAQ_SERVER_PORT = 7561;

        private static DaqServer s_Instance = null;
        private static object syncRoot = new object();

        private TcpListener m_oListener;
        private nan_msg_daqdata m_oLastDaqData;

        private DaqServer()
        {
            m_oListener = new TcpListener(IPAddress.Any, DAQ_SERVER_PORT);
            m_oListener.Start();
            Thread thd = new Thread(new ThreadStart(Listen_I));
            thd.IsBackground = true;
            thd.Start();
        }

        public static DaqServer Instance
        {
            get
            {
                lock (syncRoot)
                {
                    if (s_Instance == null)
                    {
                        s_Instance = new DaqServer();
                    }
                    return s_Instance;
                }
            }
        }

        public nan_msg_daqdata LastDaqData
        {
            get { lock (syncRoot) { return m_oLastDaqData; } }
        }

        private void Listen_I()
        {
            int iFrameSize = Marshal.SizeOf(typeof(nan_msg_daqdata));
            while (true)
            {
                try
                {
                    using (Socket soClient = m_oListener.AcceptSocket())
                    {
                        byte[] abyFrame = new byte[iFrameSize];
                        int iHave = 0;
                        int iRead;
                        while ((iRead = soClient.Receive(abyFrame, iHave, iFrameSize - iHave, SocketFlags.None)) > 0)
                        {
                            iHave += iRead;
                            if (iHave == iFrameSize)
                            {
                                nan_msg_daqdata oData = new nan_msg_daqdata();
                                socklib.ByteArrayToStructure(abyFrame, ref oData);
                                oData.type = (ushort)socklib.ntohs((short)oData.type);
                                oData.length = (ushort)socklib.ntohs((short)oData.length);
                                oData.op_type = (ushort)socklib.ntohs((short)oData.op_type);
                                oData.channel = (ushort)socklib.ntohs((short)oData.channel);
                                oData.nelems = (ushort)socklib.ntohs((short)oData.nelems);
                                oData.elemsize = (ushort)socklib.ntohs((short)oData.elemsize);
                                oData.data_length = (ushort)socklib.ntohs((short)oData.data_length);
                                lock (syncRoot)
                                {
                                    m_oLastDaqData = oData;
                                }
                                iHave = 0;
                            }
                        }
                    }
                }
                catch (SocketException)
                {
                }
            }
        }
    }
}
