using System;
using System.Runtime.InteropServices;
using System.Net;

namespace VellaTra.Internet
{


	/// <summary>
	/// This provides the ability to parse IPv4 datagrams and allows the application to obtain specific 
	/// header information about the IPv4 datagram.
	/// </summary>
	public class IPv4Datagram : IPDatagram
	{
		/// <summary>
		/// IPv4 header structure
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		internal struct IPv4Header
		{
			internal byte ip_vhl;	// version [0-3] and header length [4-7]
			internal byte ip_tos;   // Type of Service
			internal ushort ip_len;	// total length (header + data) in network order
			internal ushort ip_id;	// Identifier	
			internal ushort ip_off;	// Fragment offset field
			internal byte ip_ttl;    // time to live
			internal byte ip_p;     // next header
			internal ushort ip_sum;	// checksum for header
			internal uint ip_src;	// source address
			internal uint ip_dst;	// destination address

			/// <summary>
			/// Reads the fixed 20-byte part of the header. Any options after it stay in the buffer
			/// and are reached through HeaderLength and OptionsLength.
			/// </summary>
			internal static IPv4Header GetHeader(byte [] buffer, int offset)
			{
				return IPDatagram.ReadHeader<IPv4Header>(buffer, offset, IPPROTO.IPPROTO_IP);
			}
		}

		/// <summary>
		/// Instance of the IPv4 header
		/// </summary>
		internal IPv4Header header;


		/// <summary>
		/// Constructor for the IPv4Datagram type.
		/// </summary>
		/// <param name="buffer">byte array containing IPv4 datagram</param>
		/// <param name="offsetToHeader">offset to beginning of IPv4 header</param>
		public IPv4Datagram(byte []buffer, int offsetToHeader)
			: base(buffer, offsetToHeader)
		{
			header = IPv4Header.GetHeader(this.buffer, this.offsetToHeader);
		}

		/// <summary>
		/// Returns the length of the IP Datagram header
		/// </summary>
		public override int HeaderLength
		{
			get
			{
				// For example, a first byte of 0x45 has a low nibble of 5, which gives 20 bytes.
				// The largest value, 15, gives 60.
				return (int)(header.ip_vhl & 0xF) * 4;  // convert to size and take into account 32-bit values
			}
		}

		/// <summary>
		/// Returns the length of the entire IP datagram, including the header and data
		/// </summary>
		public ushort TotalLength
		{
			get
			{
				// The Int16 round trip only swaps the bytes and keeps the bit pattern, so 0x05
				// 0xDC on the wire reads as 1500 rather than a negative number.
				return (ushort)System.Net.IPAddress.NetworkToHostOrder((Int16) header.ip_len);
			}
		}

		/// <summary>
		/// Returns the offset to the data within the IPv4 datagram
		/// </summary>
		public override int OffsetToData
		{
			get
			{
				return this.OffsetToHeader + this.HeaderLength;
			}
		}

		/// <summary>
		/// Returns the length of the data within the IPv4 datagram
		/// </summary>
		public override int DataLength
		{
			// For example, a TotalLength of 60 with a 24-byte header gives 40.
			get
			{
				// total length includes the datagram header length and payload length
				return this.TotalLength - this.HeaderLength;
			}
		}

		/// <summary>
		/// Returns the IP Datagram version
		/// </summary>
		public override byte Version
		{
			get
			{
				// shift right four bits and mask out the last four bits to return the value of the version
				return (byte)((this.header.ip_vhl >> 4) & 0xF);
			}
		}


		/// <summary>
		/// Returns the IPv4 Type of Service 
		/// </summary>
		public byte TypeOfService
		{
			get
			{
				return this.header.ip_tos;
			}
		}

		/// <summary>
		/// Returns the identifier associated with the datagram
		/// </summary>
		/// <remarks>the identifier is often used in fragments to associate the fragments with a datagram</remarks>
		public ushort Identifier
		{
			get
			{
				return ((ushort)System.Net.IPAddress.NetworkToHostOrder((Int16) header.ip_id));
			}
		}


		/// <summary>
		/// Returns the offset of this fragment if the datagram is fragmented
		/// </summary>
		public override ushort Offset
		{
			// For example, a host-order field of 0x2003 loses the flag bits 0x2000 to the mask and
			// keeps 3 units, so the offset is 24 bytes.
			get
			{
				// mask off the flag bits and convert the offset from 8-byte units to bytes
				return ((ushort)((IPAddress.NetworkToHostOrder((Int16) this.header.ip_off) & (0x1FFF)) * 0x0008));
			}
		}

		/// <summary>
		/// Identifies the first fragment in an IP datagram
		/// </summary>
		public override bool FirstFragment
		{
			// This is also true for an unfragmented datagram, because only the offset is tested.
			// Combine it with IsFragment to tell the two cases apart.
			get
			{
				if (Offset == 0)
					return (true);
				else
					return (false);
			}
		}


		/// <summary>
		/// Determines if the datagram is an only fragment
		/// </summary>
		public bool OnlyFragment
		{
			get
			{
				if (this.FirstFragment && this.LastFragment)
					return (true);
				else
					return (false);
			}
		}


		/// <summary>
		/// Indicates if the datagram is to be fragmented along the way
		/// </summary>
		public bool DontFragment
		{
			// The raw field is tested without a byte swap. On a little-endian host this mask
			// therefore looks at the first byte of the field as it sits in the buffer.
			get
			{
				// examine the 5th bit to determine the value
				if ( (this.header.ip_off & 0x40) == 0x40)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// Indicates if there are more fragments in the datagram
		/// </summary>
		public override bool MoreFragments
		{
			// This uses the same memory-order test as DontFragment.
			get
			{
				// examine the 6th bit to determine the value
				if ( (this.header.ip_off & 0x20) == 0x20)
					return (true);
				else
					return (false);
			}
		}


		/// <summary>
		/// Indicates if the datagram is fragmented
		/// </summary>
		public override bool IsFragment
		{
			// A first fragment has offset 0 with the flag set, and a last fragment has the flag
			// clear with a nonzero offset, so either condition marks a fragment.
			get
			{
				if (this.Offset != 0 || this.MoreFragments)
					return (true);
				else
					return (false);
			}
		}

		/// <summary>
		/// Time to live indicator
		/// </summary>
		public byte TimeToLive
		{
			get
			{
				return this.header.ip_ttl;
			}
		}


		/// <summary>
		/// Returns the data's protocol (Socket.IPPROTO_TCP, Socket.IPPROTO_UDP, etc...)
		/// </summary>
		public override IPPROTO Protocol
		{
			get
			{
				return ((IPPROTO)header.ip_p);
			}
		}

		/// <summary>
		/// Returns the data's checksum in host byte order
		/// </summary>
		public ushort Checksum
		{
			get
			{
				return (ushort) IPAddress.NetworkToHostOrder((Int16) this.header.ip_sum);
			}
		}


		/// <summary>
		/// Generates a checksum for the IP Datagram header provided
		/// </summary>
		public unsafe ushort CalculateChecksum()
		{
			// The stored checksum is among the summed words, so an intact header yields 0. Summing
			// in memory order gives a result in the field's own byte order.
			int sum = 0;
			int length = this.HeaderLength;
			// Sums only the bytes actually present, so the pointer never runs past the array end.
			// A 60-byte header in a 40-byte buffer sums 40 bytes.
			if (length > this.buffer.Length - this.OffsetToHeader)
				length = this.buffer.Length - this.OffsetToHeader;
			// Pins the array so the pointer stays valid while it walks the array.
			fixed (byte *pb = &this.buffer[this.OffsetToHeader])
			{
				ushort *packet = (ushort *)pb;

				// A leftover byte can only occur when the length was clamped, because HeaderLength
				// is always a multiple of 4.
				while (length > 1)
				{	
					// add up 16-bit words
					sum += *packet++;
					length -= 2;
				}

				// take care of left over byte
				if (length > 0)
					sum += (*(byte *)packet << 8);

				// add the 16 bit numbers
				sum = (sum >> 16) + (sum & 0xFFFF);
				// add in any overflow in bit 17 that happens to be set
				sum += (sum >> 16);
			}
			
			// Folding example: a sum of 0x2FFFE becomes 0x2 + 0xFFFE = 0x10000, then 0x10001. The
			// complement keeps the low 16 bits, 0xFFFE.
			return ((ushort)~sum);
		}

		/// <summary>
		/// Determines what the checksum should be for the IP datagram header
		/// </summary>
		public ushort ChecksumShouldBe()
		{
			// Adding the stored checksum back to the complement of the full sum cancels it out.
			// What remains is the checksum the header would carry with its checksum field zeroed.
			ushort temp = CalculateChecksum();
			uint sum = header.ip_sum;

			// compensate for value
			sum += temp;

			// add the 16 bit numbers
			sum = (sum & 0xFFFF) + (sum >> 16);
			// add in any overflow in bit 17 that happens to be set
			sum = (sum & 0xFFFF) + (sum >> 16);

			// Swapped to host order so it compares directly with Checksum.
			return ((ushort)IPAddress.NetworkToHostOrder((Int16) sum));

		}


		/// <summary>
		/// Returns the address of the datagram's sender
		/// </summary>
		public override IPAddressRaw SourceAddress
		{
			get
			{
				return new IPAddressRaw(header.ip_src);
			}
		}


		/// <summary>
		/// Returns the address to whom the datagram was sent.
		/// </summary>
		public override IPAddressRaw DestinationAddress
		{
			get
			{
				return new IPAddressRaw(header.ip_dst);
			}
		}


		/// <summary>
		/// For IPv4, the final destination address is the same as the Destination Address property
		/// </summary>
		public override IPAddressRaw FinalDestinationAddress
		{
			get
			{
				return this.DestinationAddress; // don't look for routing header for IPv4
			}
		}


		/// <summary>
		/// Returns the length of options in header
		/// </summary>
		public int OptionsLength
		{
			get
			{
				// For example, a 24-byte header leaves 4 bytes of options, and a plain 20-byte
				// header gives 0.
				return (this.HeaderLength - 20);
			}
		}


	}
}
