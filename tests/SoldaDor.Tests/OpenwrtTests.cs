using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using OpenwrtNAN;
using Xunit;

namespace SoldaDor.Tests
{
    public class OpenwrtTests
    {
        // The WifiBuilder address comes from OpenwrtGlobals; here it is the loopback, where the
        // test listens on the command port 7559. The query goes out as a nan_op_common with the
        // protocol version in network order; the reply header announces 5 data bytes, which
        // follow separately and come back as the query's text.
        [Fact]
        public void QueryNantxRoundTripsThroughTxSyncClient()
        {
            TcpListener oListener = new TcpListener(IPAddress.Loopback, 7559);
            oListener.Start();
            nan_op_common oRequest = new nan_op_common();
            Thread oServer = new Thread(() =>
            {
                using (Socket so = oListener.AcceptSocket())
                {
                    byte[] abyRequest = new byte[Marshal.SizeOf(typeof(nan_op_common))];
                    int iHave = 0;
                    while (iHave < abyRequest.Length)
                    {
                        iHave += so.Receive(abyRequest, iHave, abyRequest.Length - iHave, SocketFlags.None);
                    }
                    socklib.ByteArrayToStructure(abyRequest, ref oRequest);

                    nan_msg_response oResponse = new nan_msg_response();
                    oResponse.data_length = IPAddress.HostToNetworkOrder(5);
                    oResponse.magic_rand = IPAddress.HostToNetworkOrder(4242);
                    so.Send(socklib.StructureToByteArray(oResponse));
                    Thread.Sleep(300);
                    so.Send(Encoding.ASCII.GetBytes("idle\n"));
                    Thread.Sleep(300);
                }
            });
            oServer.Start();
            string strOldAddress = OpenwrtGlobals.WifiBuilderIpAddress;
            OpenwrtGlobals.WifiBuilderIpAddress = "127.0.0.1";
            try
            {
                string strReply = "";
                bool bOk = new NandCommands().nand_query_nantx(ref strReply);
                Assert.True(oServer.Join(10000));

                Assert.True(bOk);
                Assert.Equal("idle\n", strReply);
                Assert.Equal("cat /tmp/nantx.out", oRequest.command);
                Assert.Equal(1000, (int)IPAddress.NetworkToHostOrder((short)oRequest.version));
                // The reply's magic value is kept for the next request of any client (port 0
                // makes a client that opens no socket).
                Assert.Equal(4242, new TxSyncClient("127.0.0.1", 0).LastMagicRand);
            }
            finally
            {
                OpenwrtGlobals.WifiBuilderIpAddress = strOldAddress;
                oListener.Stop();
            }
        }

        [Fact]
        public void IsValidIPAddressTakesDottedQuadsOnly()
        {
            Assert.True(socklib.IsValidIPAddress("127.0.0.1"));
            Assert.True(socklib.IsValidIPAddress("255.255.255.255"));
            Assert.False(socklib.IsValidIPAddress("256.0.0.1"));
            Assert.False(socklib.IsValidIPAddress("127.1"));
            Assert.False(socklib.IsValidIPAddress("localhost"));
            Assert.False(socklib.IsValidIPAddress(""));
        }
    }
}
