using System;

namespace VellaTra.Internet
{
	/// <summary>
	/// Raised when a datagram does not follow the protocol named by Protocol.
	/// </summary>
	public class ProtocolException : ApplicationException
	{
		private IPPROTO protocol;

		public ProtocolException(IPPROTO Protocol, string Message)
			: base(Message)
		{
			protocol = Protocol;
		}

		public IPPROTO Protocol
		{get{return protocol;}}
	}
}
