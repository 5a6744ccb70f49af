using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

namespace OpenwrtNAN
{
    /// <summary>
    /// Socket helpers of the WifiBuilder link over System.Net.Sockets: address check, client
    /// socket, byte order, structure packing and sends and receives bounded by a timeout.
    /// </summary>
    public class socklib
    {
        /// <summary>
        /// True for a dotted IPv4 address of four numbers 0..255 ("10.0.0.100"); host names,
        /// short forms ("10.1") and IPv6 are refused.
        /// </summary>
        public static bool IsValidIPAddress(string strIpAddress)
        {
            if (string.IsNullOrEmpty(strIpAddress))
            {
                return false;
            }
            string[] astrParts = strIpAddress.Split('.');
            if (astrParts.Length != 4)
            {
                return false;
            }
            foreach (string strPart in astrParts)
            {
                int iValue;
                if (strPart.Length < 1 || strPart.Length > 3 || !int.TryParse(strPart, System.Globalization.NumberStyles.None, null, out iValue) || iValue > 255)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Connects a TCP socket to the server; null (and the error in LastSocketError) when the
        /// address is not valid or the connection fails.
        /// </summary>
        public static Socket CreateClientSocket(string strRemoteIpAddress, int iTcpPort, ref SocketError LastSocketError)
        {
            LastSocketError = SocketError.Success;
            if (!IsValidIPAddress(strRemoteIpAddress))
            {
                LastSocketError = SocketError.AddressNotAvailable;
                return null;
            }
            Socket soTcp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                soTcp.NoDelay = true;
                soTcp.Connect(new IPEndPoint(IPAddress.Parse(strRemoteIpAddress), iTcpPort));
                return soTcp;
            }
            catch (SocketException ex)
            {
                LastSocketError = ex.SocketErrorCode;
                soTcp.Close();
                return null;
            }
        }

        public static short htons(short iValue)
        {
            return IPAddress.HostToNetworkOrder(iValue);
        }

        public static int htonl(int iValue)
        {
            return IPAddress.HostToNetworkOrder(iValue);
        }

        public static short ntohs(short iValue)
        {
            return IPAddress.NetworkToHostOrder(iValue);
        }

        public static int ntohl(int iValue)
        {
            return IPAddress.NetworkToHostOrder(iValue);
        }

        /// <summary>
        /// The structure's bytes as marshalled (its StructLayout decides the packing).
        /// </summary>
        public static byte[] StructureToByteArray(object oStruct)
        {
            int iSize = Marshal.SizeOf(oStruct);
            byte[] abyBuffer = new byte[iSize];
            IntPtr ptr = Marshal.AllocHGlobal(iSize);
            try
            {
                Marshal.StructureToPtr(oStruct, ptr, false);
                Marshal.Copy(ptr, abyBuffer, 0, iSize);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
            return abyBuffer;
        }

        /// <summary>
        /// Fills the structure from the first Marshal.SizeOf(T) bytes of the buffer.
        /// </summary>
        public static void ByteArrayToStructure<T>(byte[] abyBuffer, ref T oStruct) where T : struct
        {
            GCHandle handle = GCHandle.Alloc(abyBuffer, GCHandleType.Pinned);
            try
            {
                oStruct = (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }

        /// <summary>
        /// Sends the first iSize bytes, waiting at most iTimeoutMSec; false when not all of them
        /// could be sent.
        /// </summary>
        public static bool SmartTcpSend(Socket soTcp, byte[] abyBuffer, int iSize, int iTimeoutMSec, ref int iNBytesSent)
        {
            iNBytesSent = 0;
            try
            {
                soTcp.SendTimeout = iTimeoutMSec;
                while (iNBytesSent < iSize)
                {
                    int iSent = soTcp.Send(abyBuffer, iNBytesSent, iSize - iNBytesSent, SocketFlags.None);
                    if (iSent < 1)
                    {
                        return false;
                    }
                    iNBytesSent += iSent;
                }
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Waits at most iTimeoutMSec for data and reads what has arrived, up to the buffer's
        /// size; false on timeout, error or a closed connection.
        /// </summary>
        public static bool SmartTcpReceive(Socket soTcp, byte[] abyBuffer, int iTimeoutMSec, ref int iNBytesReceived)
        {
            iNBytesReceived = 0;
            try
            {
                if (!soTcp.Poll(iTimeoutMSec * 1000, SelectMode.SelectRead))
                {
                    return false;
                }
                iNBytesReceived = soTcp.Receive(abyBuffer, 0, abyBuffer.Length, SocketFlags.None);
                return iNBytesReceived > 0;
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
