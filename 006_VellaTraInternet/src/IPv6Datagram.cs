/*
 * Parses an IPv6 datagram held in a byte buffer. The constructor reads the fixed 40-byte header,
 * then walks the chain of extension headers after it and wraps each recognized one in a typed view
 * over the same buffer and offset. Datagram-level properties such as Protocol, fragment state,
 * payload length and final destination scan that parsed list. The header must be read before the
 * chain is walked, because the walk starts from its next-header field.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using System.Text;
using System.Collections;

namespace VellaTra.Internet
{
	public class IPv6Datagram : IPDatagram
	{
		#region ExtensionHeader class

		/// <summary>
		/// Common base for the extension header views. The chain parser uses HeaderLength to step
		/// to the next header and NextHeader to decide whether to continue.
		/// </summary>
		public abstract class ExtensionHeader
		{
			/// <summary>
			/// Shared with the datagram, not copied; every view reads the same array at its own
			/// offset.
			/// </summary>
			internal byte [] buffer;
			internal int offsetToExtension;

			public abstract int HeaderLength
			{get;}
			public abstract IPPROTO NextHeader
			{get;}
			public abstract IPPROTO ThisHeaderType
			{get;}

			internal ExtensionHeader(byte [] Buffer, int OffsetToExtension)
			{
				buffer = Buffer;
				offsetToExtension = OffsetToExtension;
			}

			public byte [] Buffer
			{get{return buffer;}}
			public int OffsetToExtension
			{get{return offsetToExtension;}}

		}
		#endregion

		#region HopByHopHeader class

		public class HopByHopHeader : ExtensionHeader
		{
			#region Private members

			HopByHopLayout ExtHeader;
			ArrayList hopOptions = new ArrayList();

			/// <summary>
			/// The fixed layout must be read before ParseHopOptions, because HeaderLength is
			/// computed from its ExtensionLength byte.
			/// </summary>
			internal HopByHopHeader(byte [] Buffer, int OffsetToExtension)
				: base(Buffer, OffsetToExtension)
			{
				ExtHeader = HopByHopLayout.GetHeader(Buffer, OffsetToExtension);
				ParseHopOptions();
			}

			/// <summary>
			/// Splits the option area into HopByHopOption views and stops when the header's
			/// declared length is used up or the buffer ends. For example, an 8-byte header holding
			/// one PadN option with length 4 gives 6 - (2 + 4) = 0, so the loop ends after one
			/// option.
			/// </summary>
			void ParseHopOptions()
			{
				// The first two bytes are the next-header and length fields, so only HeaderLength
				// - 2 bytes hold options.
				int headerLength = this.HeaderLength - 2; // Also dicounts the header length field and is used as a counter
				int optionOffset = this.OffsetToExtension + 2;	// start of next option

				while (headerLength > 0 && optionOffset < this.Buffer.Length)
				{
					
					HopByHopOption option = new HopByHopOption(this.Buffer, optionOffset);
					int optionLength;
					// Stops instead of reading a length byte or option data that would lie past
					// the end of the buffer.
					if (option.OptionType == HopByHopOption.OptionTypes.Pad1)
						optionLength = 1;	// Pad1 is a single byte with no length field
					else if (optionOffset + 1 >= this.Buffer.Length
						|| optionOffset + 2 + option.OptionLength > this.Buffer.Length)
						break;
					else
						optionLength = 2 + option.OptionLength;	// type and length bytes, then the data
					headerLength -= optionLength;
					optionOffset += optionLength;
					// An option is added only after its full extent is known to fit in the buffer.
					hopOptions.Add(option);
				}
			}
			#endregion

			#region HopByHopLayout structure

			/// <summary>
			/// Packed to exactly two bytes, matching the start of the wire header.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack = 1)]
			private class HopByHopLayout
			{
				public IPPROTO NextHeader;
				public byte ExtensionLength;

				internal static HopByHopLayout GetHeader(byte [] Buffer, int Offset)
				{
					return IPDatagram.ReadHeader<HopByHopLayout>(Buffer, Offset, IPPROTO.IPPROTO_HOPBYHOP);
				}
			}
			#endregion

			#region HopByHopOption class

			/// <summary>
			/// View over one option. Each property reads the option's type byte at offsetToOption,
			/// and, for options other than Pad1, its length byte right after it.
			/// </summary>
			public class HopByHopOption
			{
				private byte[] buffer;
				private int offsetToOption;

				/// <summary>
				/// These values are compared with the 5-bit field taken from the type byte, not
				/// with the whole byte.
				/// </summary>
				public enum OptionTypes
				{
					Pad1 = 0,
					PadN = 1,
					JumboPayload = 2,
					RouterAlert = 5
				}

				/// <summary>
				/// Values of the 2-bit field read from bit position 6 of the type byte.
				/// </summary>
				public enum UnrecognizedOptionDispositions
				{
					Skip = 0,
					SilentlyDiscard = 1,
					DiscardWithMsgIfUnicastMulticast = 2,
					DiscardWithMsgIfNoMulticast = 3
				}

				internal HopByHopOption(byte[] Buffer, int OffsetToOption)
				{
					buffer = Buffer;
					offsetToOption = OffsetToOption;
				}

				/// <summary>
				/// Returns a new array holding a copy of the option's data bytes, which follow the
				/// type and length bytes. Pad1 yields an empty array because it has no length byte.
				/// </summary>
				public byte [] OptionData
				{
					get
					{
						byte [] data = new byte[0];   // Pad1
						if (this.OptionType == OptionTypes.Pad1)
							return data;
						data = new byte[this.OptionLength];
						System.Buffer.BlockCopy(this.buffer, this.offsetToOption + 2, data, 0, this.OptionLength);
						return data;
					}
				}

				public bool OptionDataCanChange
				{
					get
					{
						// True when the single bit at position 5 of the type byte is zero.
						return ((BitExtractor.BitExtract(this.buffer[this.offsetToOption], 5, 1) == 0) ? true : false);
					}
				}

				public UnrecognizedOptionDispositions OptionDisposition
				{
					get
					{
						return ((UnrecognizedOptionDispositions)BitExtractor.BitExtract(this.buffer[this.offsetToOption], 6, 2));
					}
				}

				public byte OptionLength
				{
					get
					{
						// Pad1 is one byte long, so the following byte belongs to the next option
						// and must not be read as a length.
						if (this.OptionType == OptionTypes.Pad1)
							return 0;
						return this.buffer[this.offsetToOption + 1];
					}
				}

				public OptionTypes OptionType
				{
					get
					{
						return ((OptionTypes)BitExtractor.BitExtract(this.buffer[this.offsetToOption], 0, 5));
					}
				}

			}
			#endregion

			#region Public properties

			public override int HeaderLength
			{
				get
				{
					// The length byte counts 8-byte units beyond the first, so a value of 0 means
					// 8 bytes and 2 means 24.
					return ((ExtHeader.ExtensionLength + 1) * 8);
				}
			}

			public ArrayList HopOptions
			{
				get {return this.hopOptions;}
			}

			public override IPPROTO NextHeader
			{
				get {return ExtHeader.NextHeader;}
			}

			public override IPPROTO ThisHeaderType
			{
				get { return IPPROTO.IPPROTO_HOPBYHOP;}
			}
			#endregion

		}
		#endregion

		#region DestinationOptHeader

		/// <summary>
		/// Only the fixed fields are read; the options inside this header are not split into views.
		/// </summary>
		public class DestinationOptHeader : ExtensionHeader
		{
			#region Private members

			DestinationOptLayout ExtHeader;

			internal DestinationOptHeader(byte [] Buffer, int OffsetToExtension)
				: base(Buffer, OffsetToExtension)
			{
				ExtHeader = DestinationOptLayout.GetHeader(Buffer, OffsetToExtension);
			}

			#endregion

			#region DestinationOptLayout structure

			[StructLayout(LayoutKind.Sequential, Pack = 1)]
			private class DestinationOptLayout
			{
				public IPPROTO NextHeader;
				public byte ExtensionLength;

				internal static DestinationOptLayout GetHeader(byte [] Buffer, int Offset)
				{
					return IPDatagram.ReadHeader<DestinationOptLayout>(Buffer, Offset, IPPROTO.IPPROTO_DSTOPTS);
				}
			}
			#endregion

			#region Public properties

			public override int HeaderLength
			{
				get
				{
					return ((ExtHeader.ExtensionLength + 1) * 8);
				}
			}

			public override IPPROTO NextHeader
			{
				get {return ExtHeader.NextHeader;}
			}

			public override IPPROTO ThisHeaderType
			{
				get { return IPPROTO.IPPROTO_DSTOPTS;}
			}
			#endregion
		}
		#endregion

		#region RoutingHeader

		public class RoutingHeader : ExtensionHeader
		{
			#region Private members

			RoutingLayout ExtHeader;

			internal RoutingHeader(byte [] Buffer, int OffsetToExtension)
				: base(Buffer, OffsetToExtension)
			{
				ExtHeader = RoutingLayout.GetHeader(Buffer, OffsetToExtension);
			}

			#endregion

			#region RoutingLayout structure

			/// <summary>
			/// Packed to four bytes; the route addresses follow from byte 8 of the header.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack = 1)]
			private class RoutingLayout
			{
				public IPPROTO NextHeader;
				public byte ExtensionLength;
				public byte RoutingType;
				public byte SegmentsLeft;

				internal static RoutingLayout GetHeader(byte [] Buffer, int Offset)
				{
					return IPDatagram.ReadHeader<RoutingLayout>(Buffer, Offset, IPPROTO.IPPROTO_ROUTING);
				}
			}
			#endregion

			#region Public properties

			public override int HeaderLength
			{
				get
				{
					return ((ExtHeader.ExtensionLength + 1) * 8);
				}
			}

			/// <summary>
			/// Returns the last 16-byte address in the list, or throws ApplicationException if
			/// there is no address or it would extend past the buffer. With ExtensionLength 4 the
			/// header is 40 bytes, NumberOfRoutes is (40 - 8) / 16 = 2, and the address starts at
			/// OffsetToExtension + 24.
			/// </summary>
			public IPAddressRaw LastRouteAddress
			{
				get
				{
					if (NumberOfRoutes < 1
						|| (OffsetToExtension + 8 + (uint)((NumberOfRoutes - 1) * 16)) > Int32.MaxValue
						|| (long)OffsetToExtension + 8 + ((long)(NumberOfRoutes - 1) * 16) + 16 > Buffer.Length)
						throw new ApplicationException("Data for last route address is unreachable");
					IPAddressRaw address = new IPAddressRaw(Buffer, OffsetToExtension + 8 + ((NumberOfRoutes - 1) * 16), 16);
					return address;
				}
			}

			public int NumberOfRoutes
			{
				// Integer division discards any leftover bytes smaller than one 16-byte address.
				get {return ((this.HeaderLength - 8) / 16);}
			}

			public override IPPROTO NextHeader
			{
				get {return ExtHeader.NextHeader;}
			}

			public byte SegmentsLeft
			{
				get{return ExtHeader.SegmentsLeft;}
			}

			public override IPPROTO ThisHeaderType
			{
				get { return IPPROTO.IPPROTO_ROUTING;}
			}
			#endregion
		}
		#endregion

		#region FragmentHeader

		public class FragmentHeader : ExtensionHeader
		{
			#region Private members

			FragmentLayout ExtHeader;

			internal FragmentHeader(byte [] Buffer, int OffsetToExtension)
				: base(Buffer, OffsetToExtension)
			{
				ExtHeader = FragmentLayout.GetHeader(Buffer, OffsetToExtension);
			}

			#endregion

			#region FragmentLayout structure

			/// <summary>
			/// Packed to 8 bytes, the fixed size HeaderLength reports. The 16-bit field holds both
			/// the offset and the flag bits.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack = 1)]
			private class FragmentLayout
			{
				public IPPROTO NextHeader;
				public byte Reserved;
				public ushort FragmentOffset;
				public uint Identification;

				internal static FragmentLayout GetHeader(byte [] Buffer, int Offset)
				{
					return IPDatagram.ReadHeader<FragmentLayout>(Buffer, Offset, IPPROTO.IPPROTO_FRAGMENT);
				}
			}
			#endregion

			#region Public properties

			public ushort FragmentOffset
			{
				get
				{
					// Converts the field to host order, keeps the 13 bits starting at bit 3, and
					// multiplies by 8 to get a byte offset. A host-order value of 0x0009 gives 1 *
					// 8 = 8 bytes, and its bit 0 is the more-fragments flag that MoreFragments
					// reads.
					return ((ushort)(BitExtractor.BitExtract((ushort)
						IPAddress.NetworkToHostOrder((short)ExtHeader.FragmentOffset), 3, 13) * 8));
				}
			}

			public override int HeaderLength
			{
				get
				{
					return (8);
				}
			}

			public override IPPROTO NextHeader
			{
				get {return ExtHeader.NextHeader;}
			}

			public override IPPROTO ThisHeaderType
			{
				get { return IPPROTO.IPPROTO_FRAGMENT;}
			}
			#endregion
		}
		#endregion

		#region AuthenticationHeader

		public class AuthenticationHeader : ExtensionHeader
		{
			#region Private members

			AuthenticationLayout ExtHeader;

			internal AuthenticationHeader(byte [] Buffer, int OffsetToExtension)
				: base(Buffer, OffsetToExtension)
			{
				ExtHeader = AuthenticationLayout.GetHeader(Buffer, OffsetToExtension);
			}

			#endregion

			#region AuthenticationLayout structure

			/// <summary>
			/// Packed to 12 bytes; any authentication data lies after this within HeaderLength.
			/// </summary>
			[StructLayout(LayoutKind.Sequential, Pack = 1)]
			private class AuthenticationLayout
			{
				public IPPROTO NextHeader;
				public byte PayloadLength;
				public ushort Reserved;
				public uint SPI;
				public uint SequenceNumber;

				internal static AuthenticationLayout GetHeader(byte [] Buffer, int Offset)
				{
					return IPDatagram.ReadHeader<AuthenticationLayout>(Buffer, Offset, IPPROTO.IPPROTO_AUTH);
				}

			}
			#endregion

			#region Public properties

			public override int HeaderLength
			{
				get
				{
					// The length byte counts 4-byte units minus two, so PayloadLength 4 gives 4 *
					// 4 + 8 = 24 bytes.
					return ((ExtHeader.PayloadLength * 4) + 8);
				}
			}

			public override IPPROTO NextHeader
			{
				get {return ExtHeader.NextHeader;}
			}

			public override IPPROTO ThisHeaderType
			{
				get { return IPPROTO.IPPROTO_AUTH;}
			}
			#endregion
		}
		#endregion

		#region ESPHeader

		/// <summary>
		/// The rest of the buffer is treated as one header whose NextHeader is IPPROTO_NONE. That
		/// value is not an extension type, so the chain walk stops after it.
		/// </summary>
		public class ESPHeader : ExtensionHeader
		{
			internal ESPHeader(byte [] Buffer, int OffsetToExtension)
				: base(Buffer, OffsetToExtension)
			{
			}

			public override int HeaderLength
			{
				get
				{
					return (Buffer.Length - this.OffsetToExtension);
				}
			}

			public override IPPROTO NextHeader
			{
				get {return IPPROTO.IPPROTO_NONE;}
			}

			public override IPPROTO ThisHeaderType
			{
				get { return IPPROTO.IPPROTO_ESP;}
			}
		}
		#endregion

		#region IPv6Header structure

		/// <summary>
		/// Packed to 40 bytes: the 4-byte flow word, 2-byte payload length, next header, hop limit,
		/// and two 16-byte addresses.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		internal struct IPv6Header
		{
			public uint ip6_flow;
			public ushort ip6_plen;
			public IPPROTO ip6_nxt;
			public byte ip6_hlim;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] ip6_src;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
			public byte[] ip6_dst;

			internal static IPv6Header GetHeader(byte [] buffer, int offset)
			{
				return IPDatagram.ReadHeader<IPv6Header>(buffer, offset, IPPROTO.IPPROTO_IPV6);
			}
		}
		#endregion

		/// <summary>
		/// Multi-byte fields are in network byte order; properties convert them as they are read.
		/// </summary>
		internal IPv6Header header;
		/// <summary>
		/// Sum of the HeaderLength of all parsed extension headers. DataLength and OffsetToData
		/// rely on it.
		/// </summary>
		internal int extensionHeaderLength = 0;
		/// <summary>
		/// Extension headers in wire order. Protocol depends on this order because it reads the
		/// last entry.
		/// </summary>
		private ArrayList extensionHeaders = new ArrayList();

		public IPv6Datagram(byte[] buffer, int offsetToHeader)
			: base(buffer, offsetToHeader)
		{
			header = IPv6Header.GetHeader(this.buffer, this.offsetToHeader);
			ParseExtensionHeader();
		}

		public override int HeaderLength
		{
			get
			{
				// The 40 bytes cover only the fixed header. Extension headers are counted
				// separately in extensionHeaderLength.
				return 40;	// header size is fixed and excludes extension headers
			}
		}

		public override byte Version
		{
			get
			{
				// The flow word is converted to host order. The version is the top 4 bits, from
				// bit 28, the traffic class is the 8 bits from bit 20, and the flow label is the
				// low 20 bits.
				return (byte)BitExtractor.BitExtract((uint)IPAddress.NetworkToHostOrder((int)header.ip6_flow), 28, 4);
				 
			}
		}

		public override IPAddressRaw SourceAddress
		{
			get
			{
				return new IPAddressRaw(header.ip6_src);
				
			}
		}

		#region SAText
		/// <summary>
		/// Formats the source address as colon-separated 4-digit hex groups. A zero group is left
		/// out when the next group is also zero, and a zero group before a nonzero one leaves only
		/// its colon. Groups FE80,0,0,0,0,0,0,1 give "FE80::0001".
		/// </summary>
		public string SAText()
		{
			StringBuilder txt = new StringBuilder();
			for (int i = 0; i < 16; i+= 2)
			{
				if (header.ip6_src[i] == 0 && header.ip6_src[i + 1] == 0)
				{
					// The i < 14 test keeps the look-ahead at i + 2 and i + 3 inside the 16-byte
					// array.
					if (i < 14 && header.ip6_src[i + 2] == 0 && header.ip6_src[i + 3] == 0)
						continue;
				}
				else
					txt.AppendFormat("{0:X2}{1:X2}", header.ip6_src[i], header.ip6_src[i + 1]);
				// No colon follows the last group.
				if (i < 14)
					txt.AppendFormat(":");
			}
			return txt.ToString();
		}
		#endregion

		public override IPAddressRaw DestinationAddress
		{
			get
			{
				return new IPAddressRaw(header.ip6_dst);
			}
		}

		#region DAText
		/// <summary>
		/// Same formatting as SAText, applied to the destination address.
		/// </summary>
		public string DAText()
		{
			StringBuilder txt = new StringBuilder();
			for (int i = 0; i < 16; i+= 2)
			{
				if (header.ip6_dst[i] == 0 && header.ip6_dst[i + 1] == 0)
				{
					if (i < 14 && header.ip6_dst[i + 2] == 0 && header.ip6_dst[i + 3] == 0)
						continue;
				}
				else
					txt.AppendFormat("{0:X2}{1:X2}", header.ip6_dst[i], header.ip6_dst[i + 1]);
				if (i < 14)
					txt.AppendFormat(":");
			}
			return txt.ToString();
		}
		#endregion

		public override int DataLength
		{
			get
			{
				// There are extension headers which have to be accounted for
				return this.PayloadLength - this.extensionHeaderLength;
			}
		}

		/// <summary>
		/// Uses the first routing header found. If its SegmentsLeft is 0, the header's own
		/// destination is returned; otherwise the last address listed in that routing header is
		/// returned.
		/// </summary>
		public override IPAddressRaw FinalDestinationAddress
		{
			get
			{
				IPAddressRaw address;
				foreach (ExtensionHeader header in extensionHeaders)
				{
					if (header.ThisHeaderType == IPPROTO.IPPROTO_ROUTING)
					{
						RoutingHeader routingHeader = (RoutingHeader)header;
						if (routingHeader.SegmentsLeft == 0)
							address = DestinationAddress;
						else
							address = routingHeader.LastRouteAddress;
						return address;
					}
				}
				// there are no routing extension headers, simply return destination address
				return DestinationAddress;
			}
		}

		public override bool FirstFragment
		{
			get
			{
				// A fragment header must be present, so an unfragmented datagram, whose Offset is
				// also 0, is not counted as a first fragment.
				if (this.IsFragment && this.Offset == 0)
					return true;
				return false;
			}
		}

		public uint FlowLabel
		{
			get
			{
				return (BitExtractor.BitExtract((uint)IPAddress.NetworkToHostOrder((int)header.ip6_flow), 0, 20));
			}
		}

		public byte HopLimit
		{
			get
			{
				return header.ip6_hlim;
			}
		}

		public override bool IsFragment
		{
			get
			{
				foreach (ExtensionHeader header in this.extensionHeaders)
				{
					if (header.ThisHeaderType == IPPROTO.IPPROTO_FRAGMENT)
						return true;
				}
				return false;
			}
		}

		public override bool MoreFragments
		{
			get
			{
				foreach (ExtensionHeader header in this.extensionHeaders)
				{
					if (header.ThisHeaderType == IPPROTO.IPPROTO_FRAGMENT)
					{
						FragmentHeader fragHeader = (FragmentHeader)header;
						// Reads the raw 16-bit field two bytes into the fragment header, converts
						// it to host order and tests bit 0.
						return (BitExtractor.BitExtract((ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(fragHeader.Buffer, fragHeader.OffsetToExtension + 2)), 0, 1) == 1);
					}
				}
				return false;
			}
		}

		public override ushort Offset
		{
			get
			{
				foreach (ExtensionHeader header in this.extensionHeaders)
				{
					if (header.ThisHeaderType == IPPROTO.IPPROTO_FRAGMENT)
					{
						FragmentHeader fragHeader = (FragmentHeader)header;
						// The first fragment header found decides the result; later ones are
						// ignored.
						return (fragHeader.FragmentOffset);
					}
				}
				return 0;
			}
		}

		public override int OffsetToData
		{
			get
			{
				// The data starts after the fixed header and every parsed extension header.
				return (this.OffsetToHeader + this.HeaderLength + this.extensionHeaderLength);
			}
		}

		/// <summary>
		/// Returns the header's payload length. When that field is 0, it returns the Jumbo Payload
		/// value from the Hop-by-Hop header instead, and throws ProtocolException if that header or
		/// option is missing.
		/// </summary>
		public int PayloadLength
		{
			get
			{
				if (header.ip6_plen > 0)
					return (System.Net.IPAddress.NetworkToHostOrder((Int16)header.ip6_plen));
				
				// If payload length is 0, version is 6, and the next header is 0, we should
				// have a jumbogram, so we need to look in the Hop-by-Hop extension header
				foreach (ExtensionHeader header in this.extensionHeaders)
				{
					if (header.ThisHeaderType == IPPROTO.IPPROTO_HOPBYHOP) // Hop-by-hop
					{
						HopByHopHeader hopByHopHeader = (HopByHopHeader)header;
						foreach (HopByHopHeader.HopByHopOption option in hopByHopHeader.HopOptions)
						{
							if (option.OptionType == HopByHopHeader.HopByHopOption.OptionTypes.JumboPayload) 
							{
								// The option data's first four bytes are read as a big-endian
								// unsigned length.
								uint payloadLength = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(option.OptionData, 0));
								// Values above UInt32.MaxValue / 2 would not fit in the int return
								// value, so they throw instead.
								if (payloadLength > UInt32.MaxValue / 2) // setting limit of < 2GB for IP datagram payload length
									throw new ApplicationException("JumboPayload length limited to < 2GB");
								return ((int)payloadLength);
							}
						}
						throw new ProtocolException(IPPROTO.IPPROTO_IP, "JumboPayload option missing from Hop-by-Hop extension header");
					}
				}
				throw new ProtocolException(IPPROTO.IPPROTO_IPV6, "Hop-By-Hop extension header missing when PayloadLength = 0");
			}
		}

		public override IPPROTO Protocol
		{
			get
			{
				// With no extension headers, the fixed header's next-header field names the
				// upper-layer protocol directly.
				if (this.extensionHeaders.Count == 0)
					return header.ip6_nxt;
				// The last header in the chain names the protocol of the data that follows it.
				ExtensionHeader exHeader = (ExtensionHeader)extensionHeaders[extensionHeaders.Count - 1];
				return (exHeader.NextHeader);
			}
		}

		public byte TrafficClass
		{
			get
			{
				return (byte)BitExtractor.BitExtract((uint)IPAddress.NetworkToHostOrder((int)header.ip6_flow), 20, 8);
			}
		}


		/// <summary>
		/// Walks the next-header chain from just after the fixed header and builds one view per
		/// extension header. The walk advances by each header's HeaderLength and accumulates
		/// extensionHeaderLength. It stops at the first next-header value that is not one of the
		/// six extension types, or when the offset falls outside the buffer.
		/// </summary>
		private void ParseExtensionHeader()
		{
			int offset = OffsetToHeader + HeaderLength;
			IPPROTO nextHeader = header.ip6_nxt;
			while (nextHeader == IPPROTO.IPPROTO_HOPBYHOP
				|| nextHeader == IPPROTO.IPPROTO_ROUTING
				|| nextHeader == IPPROTO.IPPROTO_FRAGMENT
				|| nextHeader == IPPROTO.IPPROTO_ESP
				|| nextHeader == IPPROTO.IPPROTO_AUTH
				|| nextHeader == IPPROTO.IPPROTO_DSTOPTS)
			{
				ExtensionHeader exHeader = null;

				// Checked before any view is built, so a chain that runs off the end of the buffer
				// ends the loop instead of reading past it.
				if (offset < 0 || offset >= this.GetBuffer().Length)
					break;

				switch (nextHeader)
				{
					case IPPROTO.IPPROTO_HOPBYHOP:
						exHeader = new HopByHopHeader (this.GetBuffer(), offset);
						break;
					case IPPROTO.IPPROTO_ROUTING:
						exHeader = new RoutingHeader (this.GetBuffer(), offset);
						break;
					case IPPROTO.IPPROTO_FRAGMENT:
						exHeader = new FragmentHeader (this.GetBuffer(), offset);
						break;
					case IPPROTO.IPPROTO_ESP:
						exHeader = new ESPHeader (this.GetBuffer(), offset);
						break;
					case IPPROTO.IPPROTO_AUTH:
						exHeader = new AuthenticationHeader (this.GetBuffer(), offset);
						break;
					case IPPROTO.IPPROTO_DSTOPTS:
						exHeader = new DestinationOptHeader (this.GetBuffer(), offset);
						break;
					default:
						break;
				}
				// The offset, the running length and the next-header value are updated together
				// before the header is added, so the list stays in wire order.
				offset += exHeader.HeaderLength;
				this.extensionHeaderLength += exHeader.HeaderLength;
				nextHeader = exHeader.NextHeader;
				this.extensionHeaders.Add(exHeader);
			}
		}

	}
}
