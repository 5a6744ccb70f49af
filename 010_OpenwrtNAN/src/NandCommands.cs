using System;
using System.Text;

using System.Runtime.InteropServices;
using System.Security.Cryptography;

// IP address, sockets
using System.Net.Sockets;


namespace OpenwrtNAN
{
    public class NandCommands
    {
        public NandCommands()
        {
        }

        private static string ShellQuote(string strArg)
        {
            return "'" + (strArg ?? "").Replace("'", "'\\''") + "'";
        }

        public bool nand_query_nantx(ref string strReceiveBuffer) 
        {
            bool retv = true;

            try
            {
                // in demo mode, we simply return success from all methods
                // without communicating with anyone.
                if (OpenwrtGlobals.RunInDemoMode)
                {
                    return true;
                }

                // instantiating a byte[] is really slow, let's do it
                // once at the beginning of this function, and it will
                // be valid the entire time we are in this function
                byte[] bytearray = new byte[4096];

                int nNumBytesSent = 0;
                int nNumBytesReceived = 0;

                nan_op_common mynancommon = new nan_op_common();

                NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

                mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
                mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

                mynancommon.iface   = "";
                mynancommon.command = "cat /tmp/nantx.out";

                              
                TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

                if (0 != (int)txClient.LastSocketError)
                {
                    return false;
                }

                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);

                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

                strReceiveBuffer = strTemp;

                retv = true;

            }
            catch (System.Exception ex)
            {
                return false;
            }

            return retv;
        }


        public bool nand_airhorn_single(string strInterface, int iTxTimeSec) 
        {
            bool retv = true;
            int txRateMbps = 7360;

            try
            {
                // in demo mode, we simply return success from all methods
                // without communicating with anyone.
                if (OpenwrtGlobals.RunInDemoMode)
                {
                    return true;
                }

                // instantiating a byte[] is really slow, let's do it
                // once at the beginning of this function, and it will
                // be valid the entire time we are in this function
                byte[] bytearray = new byte[4096];

                int nNumBytesSent = 0;
                int nNumBytesReceived = 0;

                nan_op_common mynancommon = new nan_op_common();

                NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

                mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
                mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

                mynancommon.iface   = "";

                string strCommand;
                strCommand = String.Format("nantx airhorn -i {0} -t {1} -s {2} -q", ShellQuote(strInterface), iTxTimeSec, txRateMbps);

                mynancommon.command = strCommand;

                              
                TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

                if (0 != (int)txClient.LastSocketError)
                {
                    return false;
                }

                int expectedMinTimeOnAirMsec = (int)(iTxTimeSec * 1000 * 1.5);
                if (expectedMinTimeOnAirMsec<txClient.ReceiveTimeoutMSec)
                {
                    txClient.ReceiveTimeoutMSec = expectedMinTimeOnAirMsec;
                }

                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);

                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

                retv = true;

            }
            catch (System.Exception ex)
            {
                return false;
            }

            return retv;
        }

        public bool nand_wifiprobe_single(string strInterface, int iTxTimeSec) 
        {
            bool retv = true;
            int txRateMbps = 16;

            try
            {
                // in demo mode, we simply return success from all methods
                // without communicating with anyone.
                if (OpenwrtGlobals.RunInDemoMode)
                {
                    return true;
                }

                // instantiating a byte[] is really slow, let's do it
                // once at the beginning of this function, and it will
                // be valid the entire time we are in this function
                byte[] bytearray = new byte[4096];

                int nNumBytesSent = 0;
                int nNumBytesReceived = 0;

                nan_op_common mynancommon = new nan_op_common();

                NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

                mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
                mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

                mynancommon.iface   = "";

                string strCommand;
                strCommand = String.Format("nantx immi -i {0} -t {1} -s {2} -q", ShellQuote(strInterface), iTxTimeSec, txRateMbps);

                mynancommon.command = strCommand;

                              
                TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

                if (0 != (int)txClient.LastSocketError)
                {
                    return false;
                }

                txClient.ReceiveTimeoutMSec = 15000;

                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);

                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

                retv = true;

            }
            catch (System.Exception ex)
            {
                return false;
            }

            return retv;
        }




        public bool nand_set_channel(string strInterface, int iChannel) 
        {
            bool retv = true;
            try
            {
                // in demo mode, we simply return success from all methods
                // without communicating with anyone.
                if (OpenwrtGlobals.RunInDemoMode)
                {
                    return true;
                }

                // instantiating a byte[] is really slow, let's do it
                // once at the beginning of this function, and it will
                // be valid the entire time we are in this function
                byte[] bytearray = new byte[4096];

                int nNumBytesSent = 0;
                int nNumBytesReceived = 0;

                nan_op_common mynancommon = new nan_op_common();

                NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

                mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
                mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

                mynancommon.iface   = "";

                string strCommand;
                strCommand = String.Format("nanchan -i {0} -c {1}", ShellQuote(strInterface), iChannel);

                mynancommon.command = strCommand;

                              
                TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

                if (0 != (int)txClient.LastSocketError)
                {
                    return false;
                }

                txClient.ReceiveTimeoutMSec = 15000;

                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);

                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

                retv = true;

            }
            catch (System.Exception ex)
            {
                return false;
            }

            return retv;
        }

        public bool nand_next_channel(string strInterface) 
        {
            bool retv = true;
            try
            {
                // in demo mode, we simply return success from all methods
                // without communicating with anyone.
                if (OpenwrtGlobals.RunInDemoMode)
                {
                    return true;
                }

                // instantiating a byte[] is really slow, let's do it
                // once at the beginning of this function, and it will
                // be valid the entire time we are in this function
                byte[] bytearray = new byte[4096];

                int nNumBytesSent = 0;
                int nNumBytesReceived = 0;

                nan_op_common mynancommon = new nan_op_common();

                NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

                mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
                mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

                mynancommon.iface   = "";

                string strCommand;
                strCommand = String.Format("nanchan -i {0} -n", ShellQuote(strInterface));

                mynancommon.command = strCommand;

                              
                TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

                if (0 != (int)txClient.LastSocketError)
                {
                    return false;
                }

                txClient.ReceiveTimeoutMSec = 15000;

                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);

                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

                retv = true;

            }
            catch (System.Exception ex)
            {
                return false;
            }

            return retv;
        }

        public bool nand_prep_airhorn(string strInterface, int iTxPower) 
        {
            bool retv = true;
            try
            {
                // in demo mode, we simply return success from all methods
                // without communicating with anyone.
                if (OpenwrtGlobals.RunInDemoMode)
                {
                    return true;
                }

                // instantiating a byte[] is really slow, let's do it
                // once at the beginning of this function, and it will
                // be valid the entire time we are in this function
                byte[] bytearray = new byte[4096];

                int nNumBytesSent = 0;
                int nNumBytesReceived = 0;

                nan_op_common mynancommon = new nan_op_common();

                NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

                mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
                mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

                mynancommon.iface   = "";

                string strCommand;
                strCommand = String.Format("nankillall; nanprep airhorn -i {0} -t {1}", ShellQuote(strInterface), iTxPower);

                mynancommon.command = strCommand;

                              
                TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

                if (0 != (int)txClient.LastSocketError)
                {
                    return false;
                }

                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);

                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

                retv = true;

            }
            catch (System.Exception ex)
            {
                return false;
            }

            return retv;
        }

        public bool nand_prep_wifiprobe(string strInterface) 
        {
            bool retv = true;
            int txPower = 0;

            try
            {
                // in demo mode, we simply return success from all methods
                // without communicating with anyone.
                if (OpenwrtGlobals.RunInDemoMode)
                {
                    return true;
                }

                // instantiating a byte[] is really slow, let's do it
                // once at the beginning of this function, and it will
                // be valid the entire time we are in this function
                byte[] bytearray = new byte[4096];

                int nNumBytesSent = 0;
                int nNumBytesReceived = 0;

                nan_op_common mynancommon = new nan_op_common();

                NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

                mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
                mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

                mynancommon.iface   = "";

                string strCommand;
                strCommand = String.Format("nankillall; nanprep immi -i {0} -t {1}", ShellQuote(strInterface), txPower);

                mynancommon.command = strCommand;

                              
                TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

                if (0 != (int)txClient.LastSocketError)
                {
                    return false;
                }

                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);

                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

                retv = true;

            }
            catch (System.Exception ex)
            {
                return false;
            }

            return retv;
        }


        public bool nand_logger(ref string strReceiveBuffer) 
        {
            bool retv = true;

            try
            {
                // in demo mode, we simply return success from all methods
                // without communicating with anyone.
                if (OpenwrtGlobals.RunInDemoMode)
                {
                    return true;
                }

                // instantiating a byte[] is really slow, let's do it
                // once at the beginning of this function, and it will
                // be valid the entire time we are in this function
                byte[] bytearray = new byte[8192];

                int nNumBytesSent = 0;
                int nNumBytesReceived = 0;

                nan_op_common mynancommon = new nan_op_common();

                NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

                mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
                mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

                mynancommon.iface   = "";
                mynancommon.command = "logread |grep NANLOG >/etc/nanlog.out;tail -n 80 /etc/nanlog.out";

                              
                TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

                if (0 != (int)txClient.LastSocketError)
                {
                    return false;
                }

                txClient.SendReceive(mynancommon, bytearray, 8192, ref nNumBytesSent, ref nNumBytesReceived);

                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

                strReceiveBuffer = strTemp;

                retv = true;

            }
            catch (System.Exception ex)
            {
                return false;
            }

            return retv;
        }


        public bool nand_query_wifiscanner(ref string strReceiveBuffer) 
        {
            bool retv = true;

            try
            {
                // in demo mode, we simply return success from all methods
                // without communicating with anyone.
                if (OpenwrtGlobals.RunInDemoMode)
                {
                    return true;
                }

                // instantiating a byte[] is really slow, let's do it
                // once at the beginning of this function, and it will
                // be valid the entire time we are in this function
                byte[] bytearray = new byte[4096];

                int nNumBytesSent = 0;
                int nNumBytesReceived = 0;

                nan_op_common mynancommon = new nan_op_common();

                NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

                mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
                mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

                mynancommon.iface   = "";
                mynancommon.command = "nanscan";

                              
                TxSyncClient txClientA = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

                if (0 != (int)txClientA.LastSocketError)
                {
                    return false;
                }

                txClientA.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);


                mynancommon.command = "cat /tmp/netsurveyor.out";
                              
                TxSyncClient txClientB = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

                if (0 != (int)txClientB.LastSocketError)
                {
                    return false;
                }


                txClientB.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);

                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

                strReceiveBuffer = strTemp;

                retv = true;

            }
            catch (System.Exception ex)
            {
                return false;
            }

            return retv;
        }

        public bool nand_set_maxtxbitspersec()
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_SETMAXTXBITSPERSEC;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            OpenwrtGlobals.OurIniFile.GetMaxTxBitsPerSec();

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.maxtxbitspersec_airhorn24x  = socklib.htonl(OpenwrtGlobals.AirHORN24X_MaxTxBitsPerSec);
            mynancommon.maxtxbitspersec_airhorn5x   = socklib.htonl(OpenwrtGlobals.AirHORN5X_MaxTxBitsPerSec);
            mynancommon.maxtxbitspersec_wifiprobe24x= socklib.htonl(OpenwrtGlobals.WifiPROBE24X_MaxTxBitsPerSec);
            mynancommon.maxtxbitspersec_wifiprobe5x = socklib.htonl(OpenwrtGlobals.WifiPROBE5X_MaxTxBitsPerSec);
                          
            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;

        }

        public bool nand_killall()
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if(OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = "";
            mynancommon.command = "nankillall";
                          
            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }

        public bool nand_query_nanversion(ref string strNanVersion)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = "";
            mynancommon.command = "cat /etc/banner |grep version";
                          
            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }


            txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);

            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            strNanVersion = strTemp;

            return retv;
        }


        public bool nand_nantx_protectit(ref string strOutput)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = "";
            mynancommon.command = "nantx protect-it 2>&1 | grep softlox";

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }


            txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
            


            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            strOutput = strTemp;

            return retv;
        }

        public bool nand_nantx_immitest(ref string strOutput)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_COMMAND;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = "";

            try
            {
                mynancommon.command = "nantx immi-test 2>/etc/tmp.dat";
                TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);
                if (0 != (int)txClient.LastSocketError)
                {
                    return false;
                }


                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);

            }
            catch (System.Exception ex)
            {
                return false;
            }

            try
            {
                mynancommon.command = "cat /etc/tmp.dat |grep bps";
                TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);
                if (0 != (int)txClient.LastSocketError)
                {
                    return false;
                }
                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
            }
            catch (System.Exception ex)
            {
                return false;
            }

            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            strOutput = strTemp;

            return retv;
        }


        public bool nand_immi_start(string strInterface)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_IMMI_SCAN_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_IMMI_SCAN_5X;
            }
            else
            {
                return false;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = strInterface;
                          
            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }


            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }

        public bool nand_immi_stop()
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_IMMI_STOP_2X;

            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }


        public bool nand_setssid(string strInterface, string strNewSSID)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SETSSID_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SETSSID_5X;
            }
            else
            {
                return false;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = strInterface;
            mynancommon.essid = strNewSSID;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }


        public bool nand_machine_type(ref string strMachineName)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[4096];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_QUERY_MACHINE_TYPE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = "";
            mynancommon.command = "cat /proc/cpuinfo |grep machine";

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);

            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            strMachineName = strTemp;
            
            return retv;
        }


        public bool nand_macaddr(ref string strMacAddr) 
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[4096];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_QUERY_MACADDR;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = "";
            mynancommon.command = "";

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            if(18==nNumBytesReceived)
            {
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived-1);
            }

            strMacAddr = strTemp;

            return retv;
        }



        public bool nand_is_valid_image() 
        {
            bool retv = false;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[4096];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_QUERY_VALID_IMAGE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = "";
            mynancommon.command = "";

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            retv = false;

            if (strTemp.Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                retv = true;
            }

            return retv;
        }


        public bool nand_reset_copy_protection()
        {
            bool retv = false;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[4096];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_RESET_COPY_PROTECTION;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = "";
            mynancommon.command = "";

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            retv = false;

            if (strTemp.Equals("true", StringComparison.OrdinalIgnoreCase))
            {
                retv = true;
            }

            return retv;
        }



        public bool nand_ifconfig(string strInterface)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[4096];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_IFCONFIG_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_IFCONFIG_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = strInterface;
            mynancommon.command = "ifconfig " + strInterface;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);


            return retv;
        }

        public bool nand_immid_server_is_running(string strRemoteServerIpAddr)
        {

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_IFCONFIG_2X;
            string      strInterface;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            strInterface = "wlan0";

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[4096];

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = strInterface;
            mynancommon.command = "ifconfig " + strInterface;

            TxSyncClient txClient = new TxSyncClient(strRemoteServerIpAddr, 7559);

            if (SocketError.ConnectionRefused == txClient.LastSocketError)
            {
                return false;
            }

            if (0 == (int)txClient.LastSocketError)
            {
                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return 0 == (int)txClient.LastSocketError;

        }



        public bool nand_is_wired_client_ipaddr(string strRemoteServerIpAddr)
        {

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_IFCONFIG_2X;
            string strInterface;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }


            strInterface = "wlan0";

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[4096];

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = strInterface;
            mynancommon.command = "ifconfig " + strInterface;

            TxSyncClient txClient = new TxSyncClient(strRemoteServerIpAddr, 7559);

            if (SocketError.ConnectionRefused == txClient.LastSocketError)
            {
                return false;
            }

            if (0 == (int)txClient.LastSocketError)
            {
                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

                return true;
            }
            else
            {
                int iTempErr = -101;

                iTempErr = txClient.LastResponse.status;
            }

            return false;
        }


        // return false WLAN for this interface not up, true if it is up
        public bool nand_wlan_is_up(string strRemoteServerIpAddr, string strInterface) 
        {
            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[4096];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;
            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_IFCONFIG_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_IFCONFIG_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = strInterface;
            mynancommon.command = "ifconfig " + strInterface;

            TxSyncClient txClient = new TxSyncClient(strRemoteServerIpAddr, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            nNumBytesReceived = 0;
            if (0 == (int)txClient.LastSocketError)
            {
                nNumBytesSent = 0;
                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }
            
            
            // assuming a valid interface config listing would be greater than 100 chars
            if (nNumBytesReceived > 100)
            {
                return true;
            }

            // wlan is not up
            return false;
        }



        public bool nand_setchannel(string strInterface, uint uiChannel)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SETCHANNELID_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SETCHANNELID_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = strInterface;
            mynancommon.channelid = socklib.htonl((int)uiChannel);

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }


        public bool nand_getchannel(string strInterface, ref int iChannel)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_QUERYCHANNELID_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_QUERYCHANNELID_5X;
            }
            else
            {
                return false;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = strInterface;
            mynancommon.channelid = 0;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            
            if (nNumBytesReceived > 0)
            {
                int swap_iChannel = BitConverter.ToInt32(bytearray, 0);
                iChannel = socklib.htonl(swap_iChannel);
            }

            return retv;
        }


        public bool nand_settxpower(string strInterface, uint uiTxPower)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SETTXPOWER_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SETTXPOWER_5X;
            }
            else
            {
                return false;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface  = strInterface;
            mynancommon.txpower= socklib.htonl((int)uiTxPower);

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);


            return retv;
        }


        public bool nand_gettxpower(string strInterface, ref int iTxPower)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_QUERYTXPOWER_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_QUERYTXPOWER_5X;
            }
            else
            {
                return false;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = strInterface;
            mynancommon.txpower = 0;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            if (nNumBytesReceived > 0)
            {
                int quic_txpow;
                quic_txpow = BitConverter.ToInt32(bytearray, 0);
                quic_txpow = socklib.htonl(quic_txpow);
                iTxPower = quic_txpow;
            }
            
            return retv;
        }


        public bool nand_getmaxtxpower(string strInterface, ref int iMaxTxPower)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if(strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_QUERY_MAX_TXPOWER_2X;
            }
            else if(strInterface.Equals("wlan1"))
            {
                nan_command= NAN_COMMAND.NAN_OP_QUERY_MAX_TXPOWER_5X ;
            }
            else
            {
                return false;
            }
            

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = strInterface;
            mynancommon.txpower = 0;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            
            int iTemp;
            iTemp = BitConverter.ToInt32(bytearray, 0);
            iTemp = socklib.htonl(iTemp);
            iMaxTxPower = iTemp;
            
            return retv;
        }


        public bool nand_scan(string strInterface)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_NETSCAN_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_NETSCAN_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = strInterface;
            mynancommon.command = "iwinfo " + strInterface + " scan |grep 'Address\\|ESSID\\|Mode\\|Signal\\|Encryption'";

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.ReceiveTimeoutMSec = 10000;
            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                int iTemp = 0;

                // don't need the count, just don't store it. really should implement two commands
                iTemp = BitConverter.ToInt32(bytearray, 0);
                iTemp = socklib.htonl(iTemp);
            }

            return retv;
        }



        public bool nand_scancount(string strInterface)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_NETSCAN_COUNT_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_NETSCAN_COUNT_5X;
            }
            else
            {
                return false;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = strInterface;
            mynancommon.command = "not applicable";

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);


            // don't really care about count, we just want the results
            int iTemp = 0;
            iTemp = BitConverter.ToInt32(bytearray, 0);
            iTemp = socklib.htonl(iTemp);

            return retv;
        }


        public bool nand_scanresult(string strInterface, int iWhichEntry, ref nan_op_scan_entry scan_entry)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_NETSCAN_RESULT_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_NETSCAN_RESULT_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = strInterface;
            mynancommon.elem_id = (ushort)socklib.htons((System.Int16)iWhichEntry);

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            
            nan_op_scan_entry swap_op_scan_entry;
            swap_op_scan_entry = new nan_op_scan_entry();

            // do the rest of the bigendian->litteendian conversion               
            socklib.ByteArrayToStructure(bytearray, ref swap_op_scan_entry);

            scan_entry = swap_op_scan_entry;
            return retv;
        }




        public bool nand_clientsscan()
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_CLIENTS_SCAN;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = "not applicable";
            mynancommon.command = "not applicable";

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.ReceiveTimeoutMSec = 10000;
            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            // don't need count, just don't read it
            int iTemp = 0;
            iTemp = BitConverter.ToInt32(bytearray, 0);
            iTemp = socklib.htonl(iTemp);

            return retv;
        }


        
        public bool nand_clientscount()
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_CLIENTS_COUNT;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = "not applicable";
            mynancommon.command = "not applicable";

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);


            // don't really care about count
            int iTemp = 0;
            iTemp = BitConverter.ToInt32(bytearray, 0);
            iTemp = socklib.htonl(iTemp);


            return retv;
        }



        public bool nand_clientresult(int iWhichEntry, ref assoc_client_dat client_dat)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_CLIENTS_RESULT;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface   = "not applicable";
            mynancommon.elem_id = (ushort)socklib.htons((System.Int16)iWhichEntry);

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            
            assoc_client_dat swap_client_dat;
            swap_client_dat = new assoc_client_dat();

            // do the rest of the bigendian->litteendian conversion               
            socklib.ByteArrayToStructure(bytearray, ref swap_client_dat);

            swap_client_dat.lldInactiveTime = System.Net.IPAddress.HostToNetworkOrder(swap_client_dat.lldInactiveTime);
            swap_client_dat.lldRxBytes      = System.Net.IPAddress.HostToNetworkOrder(swap_client_dat.lldRxBytes);
            swap_client_dat.lldRxPackets    = System.Net.IPAddress.HostToNetworkOrder(swap_client_dat.lldRxPackets);
            swap_client_dat.lldTxBytes      = System.Net.IPAddress.HostToNetworkOrder(swap_client_dat.lldTxBytes);
            swap_client_dat.lldTxPackets    = System.Net.IPAddress.HostToNetworkOrder(swap_client_dat.lldTxPackets);
            swap_client_dat.lldTxRetries    = System.Net.IPAddress.HostToNetworkOrder(swap_client_dat.lldTxRetries);
            swap_client_dat.lldTxFailed     = System.Net.IPAddress.HostToNetworkOrder(swap_client_dat.lldTxFailed);

            swap_client_dat.iSignal         = socklib.htonl(swap_client_dat.iSignal);
            swap_client_dat.iSignalAvg      = socklib.htonl(swap_client_dat.iSignalAvg);

            swap_client_dat.iTxBitrate      = socklib.htonl(swap_client_dat.iTxBitrate);
            swap_client_dat.iRxBitrate      = socklib.htonl(swap_client_dat.iRxBitrate);

            client_dat = swap_client_dat;
            return retv;
        }


        public bool nand_dbgsrvr_ipaddr(string strDebugServerIpAddr)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_DBGSRVR_IPADDR;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.ipaddr = strDebugServerIpAddr;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }


        public bool nand_dbgsrvr_enable(int iEnableDisable)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (1 == iEnableDisable)
            {
                nan_command = NAN_COMMAND.NAN_OP_DBGSRVR_ENABLE;
            }
            else
            {
                nan_command = NAN_COMMAND.NAN_OP_DBGSRVR_DISABLE;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.enabled = (ushort)socklib.htons((System.Int16)iEnableDisable);

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }


        public bool nand_daqsrvr_ipaddr(string strDaqServerIpAddr)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_DAQSRVR_IPADDR;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.ipaddr = strDaqServerIpAddr;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }


        public bool nand_daqsrvr_enable(int iEnableDisable)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (1 == iEnableDisable)
            {
                nan_command = NAN_COMMAND.NAN_OP_DAQSRVR_ENABLE;
            }
            else
            {
                nan_command = NAN_COMMAND.NAN_OP_DAQSRVR_DISABLE;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.enabled = (ushort)socklib.htons((System.Int16)iEnableDisable);

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }


        public bool nand_airhorn_start(string strInterface, int iChannel, int iMode, int iInterval, int iDelay, int iTxPower)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_AIRHORN_TRANSMIT_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_AIRHORN_TRANSMIT_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type       = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length     = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.channelid = socklib.htonl(iChannel);
            mynancommon.mode = socklib.htonl(iMode);
            mynancommon.interval = socklib.htonl(iInterval);
            mynancommon.delay = socklib.htonl(iDelay);
            mynancommon.txpower = socklib.htonl(iTxPower);

            mynancommon.iface      = strInterface;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }

        public bool nand_airhorn_stop()
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_AIRHORN_STOP_2X;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }


        public bool nand_stats_start(string strInterface)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_STATS_SCAN_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_STATS_SCAN_5X;
            }
            else
            {
                return false;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = strInterface;
                          
            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }


            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }

        public bool nand_stats_stop()
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_STATS_STOP_2X;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }


        public bool nand_stats_single(string strInterface, int iChannelId)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_STATS_SINGLE_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_STATS_SINGLE_5X;
            }
            else
            {
                return false;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = strInterface;
            mynancommon.channelid = (ushort)socklib.htons((System.Int16)iChannelId);
                          
            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }


            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }


        public bool nand_spectrum_start(string strInterface)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SPECTRUM_SCAN_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SPECTRUM_SCAN_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = strInterface;
                          
            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }


            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }

        public bool nand_spectrum_stop()
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_SPECTRUM_STOP_2X;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }


        public bool nand_netscan_loop_start(string strInterface)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_NETSCAN_LOOP_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_NETSCAN_LOOP_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = strInterface;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }

        public bool nand_netscan_stop()
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NETSCAN_STOP_2X;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }

        public bool nand_client_loop_start(string strInterface)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_CLIENT_LOOP_2X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_CLIENT_LOOP_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = strInterface;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);

            return retv;
        }

        public bool nand_client_stop()
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_CLIENT_STOP_2X;
            
            
            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);
            bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

            String strTemp;
            strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            
            return retv;
        }


        public bool nand_reset_wifi()
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_RESET_WIFI;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.iface = "";
            mynancommon.command = "";

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }


        public bool nand_login(string strPassword, int iTimeout)
        {
            byte[] bytearray = new byte[1024];
            
            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_LOGIN;

            // The .net Framework uses MD5CryptoServiceProvider to create an MD5 hash from a byte array.
            MD5 md5Hash = MD5.Create();

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.timeout = (uint)socklib.htonl(iTimeout);
            mynancommon.old_digest = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(strPassword));

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            if (0 == (int)txClient.LastSocketError)
            {
                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived); 
            }

            // invalid password!
            if (-205 == txClient.LastResponse.status)
            {
                return false;
            }

            return true;
        }


        public bool nand_change_password(string strOldPassword, string strNewPassword, int iTimeout)
        {
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_CHANGE_PASSWORD;
            
            // The .net Framework uses MD5CryptoServiceProvider to create an MD5 hash from a byte array.
            MD5 md5Hash = MD5.Create();

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.timeout = (uint)socklib.htonl(iTimeout);
            mynancommon.old_digest = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(strOldPassword));
            mynancommon.new_digest = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(strNewPassword));

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            if (0 == (int)txClient.LastSocketError)
            {
                txClient.SendReceive(mynancommon, bytearray, 4096, ref nNumBytesSent, ref nNumBytesReceived);
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            // invalid password!
            if (-205 == txClient.LastResponse.status)
            {
                return false;
            }

            return true;
        }


        public bool nand_init_uci() 
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_INIT_UCI_DATA;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }


        public bool nand_delete_uci() 
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_DELETE_UCI_DATA;

            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }


            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));


            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }



        public bool nand_get_dcs_policies(string strInterface, ref dcs_policies_dat dcs_policies)
        {
            bool  retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;
            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_GET_DCS_POLICIES_24X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_GET_DCS_POLICIES_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));


            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            socklib.ByteArrayToStructure(bytearray, ref dcs_policies);
            
            return retv;
        }


        public bool nand_set_dcs_policy_01(string strInterface, dcs_policies_dat dcs_policies)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;
            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SET_DCS_POLICY_01_24X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SET_DCS_POLICY_01_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.policy_eu = dcs_policies.policy_eu;
            mynancommon.policy_01_enabled = dcs_policies.policy_01_enabled;
            mynancommon.policy_01_util_threshold = dcs_policies.policy_01_util_threshold; 
            mynancommon.policy_01_threshold_time = dcs_policies.policy_01_threshold_time;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }

        public bool nand_set_dcs_policy_02(string strInterface, dcs_policies_dat dcs_policies)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;
            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SET_DCS_POLICY_02_24X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SET_DCS_POLICY_02_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.policy_eu = dcs_policies.policy_eu;
            mynancommon.policy_02_enabled = dcs_policies.policy_02_enabled;
            mynancommon.policy_02_hour = dcs_policies.policy_02_hour;
            mynancommon.policy_02_minute = dcs_policies.policy_02_minute;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }

        public bool nand_set_dcs_policy_03(string strInterface, dcs_policies_dat dcs_policies)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;
            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SET_DCS_POLICY_03_24X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SET_DCS_POLICY_03_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.policy_eu = dcs_policies.policy_eu;
            mynancommon.policy_03_enabled = dcs_policies.policy_03_enabled;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }

        public bool nand_set_dcs_policy_04(string strInterface, dcs_policies_dat dcs_policies)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;
            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SET_DCS_POLICY_04_24X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SET_DCS_POLICY_04_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.policy_eu = dcs_policies.policy_eu;
            mynancommon.policy_04_enabled = dcs_policies.policy_04_enabled;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }

        public bool nand_set_dcs_policy_05(string strInterface, dcs_policies_dat dcs_policies)
        {
            bool retv = true;

            // instantiating a byte[] is really slow, let's do it
            // once at the beginning of this function, and it will
            // be valid the entire time we are in this function
            byte[] bytearray = new byte[1024];

            int nNumBytesSent = 0;
            int nNumBytesReceived = 0;

            nan_op_common mynancommon = new nan_op_common();

            NAN_COMMAND nan_command = NAN_COMMAND.NAN_OP_NONE;
            // in demo mode, we simply return success from all methods
            // without communicating with anyone.
            if (OpenwrtGlobals.RunInDemoMode)
            {
                return true;
            }

            if (strInterface.Equals("wlan0"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SET_DCS_POLICY_05_24X;
            }
            else if (strInterface.Equals("wlan1"))
            {
                nan_command = NAN_COMMAND.NAN_OP_SET_DCS_POLICY_05_5X;
            }
            else
            {
                return false;
            }

            mynancommon.type   = (ushort)socklib.htons((System.Int16)nan_command);
            mynancommon.length = (ushort)socklib.htons((System.Int16)System.Runtime.InteropServices.Marshal.SizeOf(typeof(nan_op_common)));

            mynancommon.policy_eu = dcs_policies.policy_eu;
            mynancommon.policy_05_enabled = dcs_policies.policy_05_enabled;

            TxSyncClient txClient = new TxSyncClient(OpenwrtGlobals.WifiBuilderIpAddress, 7559);

            if (0 != (int)txClient.LastSocketError)
            {
                return false;
            }

            txClient.SendReceive(mynancommon, bytearray, 1024, ref nNumBytesSent, ref nNumBytesReceived);

            if (nNumBytesReceived > 0)
            {
                bytearray = System.Text.Encoding.Convert(Encoding.GetEncoding("iso-8859-1"), Encoding.UTF8, bytearray);

                String strTemp;
                strTemp = System.Text.Encoding.UTF8.GetString(bytearray, 0, nNumBytesReceived);
            }

            return retv;
        }
    }
}
