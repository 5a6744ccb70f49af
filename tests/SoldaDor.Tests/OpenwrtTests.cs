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
        // test listens on the command port 7559 for one request (a nan_op_common) and answers with
        // a reply header that announces abyData's length, then abyData itself.
        private static bool Serve(byte[] abyData, Func<bool> fCommand, out nan_op_common oRequest)
        {
            TcpListener oListener = new TcpListener(IPAddress.Loopback, 7559);
            oListener.Start();
            nan_op_common oReceived = new nan_op_common();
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
                    socklib.ByteArrayToStructure(abyRequest, ref oReceived);

                    nan_msg_response oResponse = new nan_msg_response();
                    oResponse.data_length = IPAddress.HostToNetworkOrder(abyData.Length);
                    oResponse.magic_rand = IPAddress.HostToNetworkOrder(4242);
                    so.Send(socklib.StructureToByteArray(oResponse));
                    Thread.Sleep(300);
                    so.Send(abyData);
                    Thread.Sleep(300);
                }
            });
            oServer.Start();
            string strOldAddress = OpenwrtGlobals.WifiBuilderIpAddress;
            OpenwrtGlobals.WifiBuilderIpAddress = "127.0.0.1";
            try
            {
                bool bOk = fCommand();
                Assert.True(oServer.Join(10000));
                oRequest = oReceived;
                return bOk;
            }
            finally
            {
                OpenwrtGlobals.WifiBuilderIpAddress = strOldAddress;
                oListener.Stop();
            }
        }

        // The query goes out with the protocol version in network order; the 5 data bytes come
        // back as the query's text.
        [Fact]
        public void QueryNantxRoundTripsThroughTxSyncClient()
        {
            string strReply = "";
            nan_op_common oRequest;
            bool bOk = Serve(Encoding.ASCII.GetBytes("idle\n"), () => new NandCommands().nand_query_nantx(ref strReply), out oRequest);

            Assert.True(bOk);
            Assert.Equal("idle\n", strReply);
            Assert.Equal("cat /tmp/nantx.out", oRequest.command);
            Assert.Equal(1000, (int)IPAddress.NetworkToHostOrder((short)oRequest.version));
            // The reply's magic value is kept for the next request of any client (port 0
            // makes a client that opens no socket).
            Assert.Equal(4242, new TxSyncClient("127.0.0.1", 0).LastMagicRand);
        }

        // A client result entry comes back to the caller with its counters in host order.
        [Fact]
        public void ClientResultReturnsTheDecodedEntry()
        {
            assoc_client_dat oSent = new assoc_client_dat();
            oSent.acIpAddr = "192.168.1.20";
            oSent.lldRxBytes = IPAddress.HostToNetworkOrder(123456789L);
            oSent.iSignal = IPAddress.HostToNetworkOrder(-61);
            assoc_client_dat oEntry = new assoc_client_dat();
            nan_op_common oRequest;
            bool bOk = Serve(socklib.StructureToByteArray(oSent), () => new NandCommands().nand_clientresult(3, ref oEntry), out oRequest);

            Assert.True(bOk);
            Assert.Equal(3, (int)IPAddress.NetworkToHostOrder((short)oRequest.elem_id));
            Assert.Equal("192.168.1.20", oEntry.acIpAddr);
            Assert.Equal(123456789L, oEntry.lldRxBytes);
            Assert.Equal(-61, oEntry.iSignal);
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
