using System;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;

namespace OpenwrtNAN
{
    /// <summary>
    /// Fields follow the 8-byte ICMP header (type, code, checksum, identifier, sequence) and then
    /// the payload. Serialize writes them in this order.
    /// </summary>
    public class IcmpPacket
    {
        public byte Type;
        public byte SubCode;
        public UInt16 CheckSum;
        public UInt16 Identifier;
        public UInt16 SequenceNumber;
        public byte[] Data;
    }

    /// <summary>
    /// Class encapsualtes a IcmpPacket
    /// </summary>
    public class Pinger
    {
        // Declarations
        
        /// <summary>
        /// Defines a socket error
        /// </summary>
        private const int SOCKET_ERROR = -1;

        /// <summary>
        /// Define a ICMP_ECHO packet type
        /// </summary>
        private const int ICMP_ECHO = 8;

        /// <summary>
        /// Defines a ANYPORT
        /// </summary>
        private const int ANYPORT = 0x0;

        /// <summary>
        /// Defines a ReceiveBuffer
        /// </summary>
        public static byte[] ReceiveBuffer;

        /// <summary>
        /// Defines a SendBuffer
        /// </summary>
        public static byte[] SendBuffer;

        /// <summary>
        /// Create a new raw IP socket on the ICMP protocol
        /// </summary>
        /// <param name="strLocalIpAddress">Our local client machine (Dell laptop usually) IP address</param>
        /// <param name="strRemoteIpAddress">The remote server machine IP address (usually IP address is of OpnewWrt server machine)</param>
        /// <returns>New Opened socket or NULL (for an error)</returns>
        public static Socket NewIcmpSocket(string strLocalIpAddress, string strRemoteIpAddress)
        {
          // Returns null only when the socket cannot be created. If a later option or the bind
          // fails, the exception is swallowed and the partly set up socket is still returned.
          Socket new_socket = null;

          try
          {
              // Try and gain admin access to send ICMP raw packets
              new_socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Icmp);
              if (null == new_socket)
              {
                  throw (new System.Exception());
              }

              // Get around Timeout Errors...
              new_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
              new_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);

              // Set the socket's options
              new_socket.ReceiveBufferSize = 65535;
              new_socket.SendBufferSize = 65535;
              // The same timeouts are set again through the properties. A ReceiveFrom that waits
              // 1000 ms throws SocketException with TimedOut.
              new_socket.ReceiveTimeout = 1000;  // in MilliSeconds.
              new_socket.SendTimeout = 1000;     // in MilliSeconds.

              // Bind the socket to ANYPORT for sending and receiving
              IPEndPoint iep_Local = new IPEndPoint(IPAddress.Parse(strLocalIpAddress), ANYPORT);
              // strLocalIpAddress must parse. A bad address throws before Bind and ends in the
              // general catch.
              new_socket.Bind(iep_Local);

          }
          catch (SocketException sVal)
          {
              SocketError sError = sVal.SocketErrorCode;
              
              // Doesn't catch ALL the socket errors yet ...
              switch (sError)
              {
                  // WSAEACCES (10013)
                  // Forbidden operation or attempt on a protected socket - this can rise when connecting or trying to send data 
                  // to a broadcast address without proper minport option configured.
                  case SocketError.AccessDenied:
                      // Need local Admin to run
                      break;

                  // WSAEINVAL (10022)
                  // An invalid operation was attempted on a socket having the SO_REUSEADDR option set. This generally implies
                  // the use of a valid but inappropriate winsock function calls - like sending UDP datagram to address of type 
                  // INADDR_ANY or "0.0.0.0".
                  case SocketError.InvalidArgument:

                  // WEADDRNOTAVAIL (10049)
                  // Your local machine doesn't support the requested protocol family. BTW, this is regarded as successful 
                  // initialization of winsock under Windows.
                  case SocketError.AddressNotAvailable:
                      break;
                  default:
                      break;
              }
          }
          catch (System.Exception)
          {
          }
          return new_socket;
        }

        /// <summary>
        /// An elaborate way to do a ping test to the server
        /// </summary>
        /// <param name="strRemoteIpAddr">presumably a value of "10.0.0.1"</param>
        /// <param name="iTimeoutMSec">Milliseconds</param>
        /// <returns>true if the ping was successful</returns>
        public static bool PingTest(string strRemoteIpAddr, int iTimeoutMSec)
        {

            // An address that socklib rejects returns false without sending anything.
            if (socklib.IsValidIPAddress(strRemoteIpAddr) == false)
            {
                return false;
            }

            try
            {
                Ping ping = new Ping();
                PingOptions options = new PingOptions();

                // Use the default Ttl value which is 128,
                // but change the fragmentation behavior.
                options.DontFragment = true;

                // Create a buffer of 32 bytes of data to be transmitted.
                string strData = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx";
                byte[] buffer = Encoding.ASCII.GetBytes(strData);

                // Uses the managed Ping class, which needs no raw socket. Any exception returns
                // false.
                if (IPStatus.Success != ping.Send(strRemoteIpAddr, iTimeoutMSec, buffer, options).Status)
                {
                    return false;
                }
                return true;

            }
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Takes in IP adresses (string) and ping data & the amount of iterations,
        /// pings this address to test the network connection speed and latency as a
        /// 32-bit integer. Positive numbers indicate Latency delay in milliseconds.
        /// Negative numbers are indicating an Internal error (typically a socket error). 
        /// </summary>
        /// <param name="strLocalIpAddress"></param>
        /// <param name="strRemoteIpAddress"></param>
        /// <param name="iPingDataSize"></param>
        /// <param name="iNIterations"></param>
        /// <param name="iMaxDelay"></param>
        /// <returns></returns>
        public static int PingHost(string strLocalIpAddress, string strRemoteIpAddress,
            int iPingDataSize, int iNIterations, int iMaxDelay)
        {
            // Results: -1 quick ping failed, -2 or -3 serialization, -4 or -5 send or receive, -6
            // over iMaxDelay, -7 timeout, -8 message size, -9 other socket error, -17 any other
            // exception. Otherwise it returns elapsed milliseconds for all iterations together, so
            // four pings of about 2 ms return about 8.
            EndPoint eep_Remote = null;
            EndPoint eep_Local = null;
            int iReadBytes = 0;
            DateTime StartTime = System.DateTime.Now;
            TimeSpan PingDuration = System.DateTime.Now - StartTime;

            // The actual Socket reference
            Socket socket = null;

            // Define a Send/ReceiveBuffer
            if (null == ReceiveBuffer)
            {
                // Both buffers are static, allocated once at 64 KiB, and reused by every call.
                ReceiveBuffer = new byte[65536];
            }
            if (null == SendBuffer)
            {
                SendBuffer = new byte[65536];
            }

            try
            {
                // A faster check first
                if (false == PingTest(strRemoteIpAddress, 100))
                {
                    // Did not pass the quick ping test
                    return SOCKET_ERROR;
                }

                // Create a new IcmpSocket
                socket = NewIcmpSocket(strLocalIpAddress, strRemoteIpAddress);

                // The remote endpoint of any inbound ICMP packages in our firm
                // is the other machine
                eep_Remote = new IPEndPoint(IPAddress.Parse(strRemoteIpAddress), ANYPORT);

                // The only local endpoint of this socket
                eep_Local = new IPEndPoint(IPAddress.Parse(strLocalIpAddress), ANYPORT);

                // Build an ICMP packet with a default of 32 contiguous ping
                // data bytes in this packet
                int ByteIndx = 0;
                IcmpPacket icmpPacket = new IcmpPacket();

                // We only use this code for a ICMP_ECHO request/reply packet
                icmpPacket.Type = ICMP_ECHO;
                // An echo request is type 8, code 0. The checksum field must be zero while the
                // checksum is computed.
                icmpPacket.SubCode = 0;
                icmpPacket.CheckSum = UInt16.Parse("0"); // place in dummy, or defaults
                icmpPacket.Identifier = UInt16.Parse("45"); // place in dummy, or defaults
                icmpPacket.SequenceNumber = UInt16.Parse("0"); // place in dummy, or defaults

                // Set up defaults ...
                int nPingDataSize = iPingDataSize; // default or changed by caller
                // The header is 8 bytes, so ByteIndx becomes data size plus 8. For example, 32
                // data bytes give a 40-byte packet.
                icmpPacket.Data = new byte[nPingDataSize];

                for (int i = 0; i < nPingDataSize; i++)
                {
                    icmpPacket.Data[i] = 0;
                }

                // The total length and space in the buffer needed for
                // our ICMP packet, for now.
                ByteIndx = nPingDataSize + 8;

                // Open a private buffer to compute & copy the checksum (one spare zero byte for odd sizes)
                byte[] pBuffer = new byte[ByteIndx + 1];

                // We must now compute our checksum using this formula ...
                int packet_size = Serialize(icmpPacket, pBuffer, ByteIndx, nPingDataSize);
                if (SOCKET_ERROR == packet_size)
                    return (-2);
                
                // Rounds up for odd sizes by reading the spare zero byte. 41 bytes give 21 shorts,
                // the last pairing byte 40 with the zero at 41; 40 bytes give 20.
                int numberOfShorts = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(packet_size) / 2)); // Number of 16-Bit shorts

                // Code to calculate the actual checksum -
                UInt16[] usBuffer = new UInt16[numberOfShorts];
                int index = 0;
                for (int i = 0; i < numberOfShorts; i++)
                {
                    // Read back in the same byte order BitConverter wrote, so the ones-complement
                    // sum stays consistent with the stored bytes.
                    usBuffer[i] = BitConverter.ToUInt16(pBuffer, index);
                    index += 2;
                }
                UInt16 calculated_checksum = checksum(usBuffer, numberOfShorts);

                // Place the calculated checksum in the packet (replace the dummy value)
                icmpPacket.CheckSum = calculated_checksum;

                // Repeat serializing the packet again with the new calculated checksum
                packet_size = Serialize(icmpPacket, SendBuffer, ByteIndx, nPingDataSize);

                // The second pass writes into the shared SendBuffer, and only its first ByteIndx
                // bytes are sent.
                if (SOCKET_ERROR == packet_size)
                    return (-3);

                // Now, store our start time
                StartTime = System.DateTime.Now;

                // Do the ping n trials, modes
                for (int Indx = 0; Indx < iNIterations; Indx++)
                {
                    // Transmit out our packet ...
                    iReadBytes = socket.SendTo(SendBuffer, ByteIndx, SocketFlags.None, eep_Remote);

                    // A null socket from NewIcmpSocket throws at the send above and ends in the
                    // general catch with -17.
                    if (SOCKET_ERROR == iReadBytes)
                        return -4;


                    // Receive ICMP_ECHO packet -
                    iReadBytes = socket.ReceiveFrom(ReceiveBuffer, 65536, SocketFlags.None, ref eep_Local);
                    if (SOCKET_ERROR == iReadBytes)
                        return -5;
                    
                    // Received a reply back from other end?
                    if (iReadBytes > 0)
                    {
                        // Time is measured from before the first send, so iMaxDelay bounds the
                        // whole run, not one round trip.
                        PingDuration = System.DateTime.Now - StartTime;

                        // Take too long?
                        if ((int)PingDuration.TotalMilliseconds > iMaxDelay)
                            return -6;
                    }
                }

                // We read back an answer or still have time left, so calculate our
                // PingDuration
                PingDuration = System.DateTime.Now - StartTime;

                // Calculate how long it took to do this loop
                return (int)PingDuration.TotalMilliseconds; // All ok, return OK answer (in millisecs)
            }
            catch (SocketException sVal)
            {
                SocketError sError = sVal.SocketErrorCode;
                switch (sError)
                {
                    case SocketError.MessageSize: // WSAEMSGSIZE (10040)
                        return (-8);

                    // The 1000 ms ReceiveTimeout surfaces here.
                    case SocketError.TimedOut: // WSAETIMEDOUT (10060)
                        return (-7);

                    default:
                        return (-9);
                }
            }
            catch (System.Exception)
            {
                return (-17);
            }
            finally
            {
                // CRITICAL: close socket (room for bugs)
                if (null != socket)
                {
                    // Runs on every exit path, including the early return after PingTest, when
                    // socket is still null.
                    socket.Close();
                    socket = null;
                }
            }
        }

        /// <param name="packet">The ICMP packet to serialize</param>
        /// <param name="Buffer">An allocated and clear buffer</param>
        /// <param name="SegmentSize">Size of the Segment</param>
        /// <param name="PingData">Ping the data size</param>
        /// <returns></returns>
        public static int Serialize(IcmpPacket packet, byte[] Buffer, int SegmentSize, int PingData)
        {
            // Writes 8 header bytes, then PingData payload bytes. Returns -1 unless that total
            // equals SegmentSize, so SegmentSize must be PingData + 8. Buffer must hold that many
            // bytes or Array.Copy throws.
            int Indx = 0;
            // Serialize the structure into the array of bytes
            byte[] ByteType = { packet.Type };
            byte[] ByteSubCode = {packet.SubCode };
            // Multi-byte fields use BitConverter's machine byte order.
            byte[] ByteChecksum = BitConverter.GetBytes(packet.CheckSum);
            byte[] ByteId = BitConverter.GetBytes(packet.Identifier);
            byte[] ByteSeq = BitConverter.GetBytes(packet.SequenceNumber);

            // Copy the type
            Array.Copy(ByteType, 0, Buffer, Indx, ByteType.Length);
            Indx += ByteType.Length;

            // Copy the subcode
            Array.Copy(ByteSubCode, 0, Buffer, Indx, ByteSubCode.Length);
            Indx += ByteSubCode.Length;

            // Copy the checksum
            Array.Copy(ByteChecksum, 0, Buffer, Indx, ByteChecksum.Length);
            Indx += ByteChecksum.Length;

            // Copy the Id
            Array.Copy(ByteId, 0, Buffer, Indx, ByteId.Length);
            Indx += ByteId.Length;

            // Copy the sequence number
            Array.Copy(ByteSeq, 0, Buffer, Indx, ByteSeq.Length);
            Indx += ByteSeq.Length;

            // Copy the data
            Array.Copy(packet.Data, 0, Buffer, Indx, PingData);
            Indx += PingData;

            if (Indx != SegmentSize)
            {
                return (-1);
            }
            return Indx;
        }
        /// <summary>
        /// Internet checksum: sums size 16-bit words, folds the carries back in, then complements.
        /// For example, a sum of 0x1FFFE folds to 0xFFFF and complements to 0x0000.
        /// </summary>
        public static UInt16 checksum(UInt16[] buffer, int size)
        {
            Int32 cksum = 0;
            int counter = 0;

            while (size > 0)
            {
                cksum += Convert.ToInt32(buffer[counter]);
                counter += 1;
                size -= 1;

            }

            // After the first fold the value fits in 17 bits, so one more carry is enough. The
            // cast drops anything left above 16 bits.
            cksum = (cksum >> 16) + (cksum & 0xffff);
            cksum = cksum + (cksum >> 16);
            return (UInt16) (~cksum);
        }
    }
}
