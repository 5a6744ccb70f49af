using System;
using System.Net;

namespace VellaTra.Internet
{
	/// <summary>
	/// An IP address as the raw bytes found in a datagram header: 4 bytes for IPv4, 16 for IPv6,
	/// in network order.
	/// </summary>
	public class IPAddressRaw
	{
		private byte [] address;

		/// <summary>
		/// IPv4 address as read from the header into a uint (the bytes keep their network order in memory)
		/// </summary>
		public IPAddressRaw(uint Address)
		{
			address = BitConverter.GetBytes(Address);
		}

		public IPAddressRaw(byte [] Address)
			: this(Address, 0, Address.Length)
		{
		}

		public IPAddressRaw(byte [] Buffer, int Offset, int Length)
		{
			if (Length != 4 && Length != 16)
				throw new ArgumentException("An IP address is 4 or 16 bytes long", "Length");
			address = new byte[Length];
			System.Buffer.BlockCopy(Buffer, Offset, address, 0, Length);
		}

		/// <summary>
		/// Dotted decimal for IPv4, colon hexadecimal with the longest zero run shortened for IPv6
		/// </summary>
		public override string ToString()
		{
			return new IPAddress(address).ToString();
		}
	}
}
