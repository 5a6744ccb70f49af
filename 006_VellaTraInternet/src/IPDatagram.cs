using System;
using System.Runtime.InteropServices;

namespace VellaTra.Internet
{
	/// <summary>
	/// Base of IPv4Datagram and IPv6Datagram: holds the captured bytes and the offset of the IP header
	/// within them. The derived classes read their header layout from the buffer and answer the header
	/// properties below.
	/// </summary>
	public abstract class IPDatagram
	{
		/// <summary>
		/// byte array containing the datagram
		/// </summary>
		protected byte [] buffer;

		/// <summary>
		/// offset to beginning of the IP header within buffer
		/// </summary>
		protected int offsetToHeader;

		/// <param name="buffer">byte array containing the datagram</param>
		/// <param name="offsetToHeader">offset to beginning of the IP header</param>
		public IPDatagram(byte [] buffer, int offsetToHeader)
		{
			this.buffer = buffer;
			this.offsetToHeader = offsetToHeader;
		}

		/// <summary>
		/// Copies a header layout (a sequential, Pack = 1 struct or class) out of the buffer at offset.
		/// Multi-byte fields keep network order; the callers convert them.
		/// </summary>
		internal static T ReadHeader<T>(byte [] buffer, int offset, IPPROTO protocol)
		{
			int size = Marshal.SizeOf(typeof(T));
			if (offset < 0 || (long)offset + size > buffer.Length)
				throw new ProtocolException(protocol, String.Format("Buffer holds {0} bytes at offset {1}, the header needs {2}",
					buffer.Length - offset, offset, size));
			GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			try
			{
				return (T)Marshal.PtrToStructure(new IntPtr(handle.AddrOfPinnedObject().ToInt64() + offset), typeof(T));
			}
			finally
			{
				handle.Free();
			}
		}

		/// <summary>
		/// Returns the byte array holding the datagram
		/// </summary>
		public byte [] GetBuffer()
		{
			return this.buffer;
		}

		/// <summary>
		/// Returns the offset to the IP header within the buffer
		/// </summary>
		public int OffsetToHeader
		{
			get
			{
				return this.offsetToHeader;
			}
		}

		/// <summary>
		/// Identifies the last fragment: no more fragments follow this one
		/// </summary>
		public bool LastFragment
		{
			get
			{
				return !this.MoreFragments;
			}
		}

		public abstract int HeaderLength
		{get;}
		public abstract int OffsetToData
		{get;}
		public abstract int DataLength
		{get;}
		public abstract byte Version
		{get;}
		public abstract ushort Offset
		{get;}
		public abstract bool FirstFragment
		{get;}
		public abstract bool MoreFragments
		{get;}
		public abstract bool IsFragment
		{get;}
		public abstract IPPROTO Protocol
		{get;}
		public abstract IPAddressRaw SourceAddress
		{get;}
		public abstract IPAddressRaw DestinationAddress
		{get;}
		public abstract IPAddressRaw FinalDestinationAddress
		{get;}
	}
}
