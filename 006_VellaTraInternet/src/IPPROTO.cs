namespace VellaTra.Internet
{
	/// <summary>
	/// IANA assigned internet protocol numbers, as carried in the IPv4 protocol field and the IPv6
	/// next header fields (one byte).
	/// </summary>
	public enum IPPROTO : byte
	{
		IPPROTO_IP = 0,			// dummy for IP
		IPPROTO_HOPBYHOP = 0,	// IPv6 Hop-by-Hop options
		IPPROTO_ICMP = 1,
		IPPROTO_IGMP = 2,
		IPPROTO_TCP = 6,
		IPPROTO_UDP = 17,
		IPPROTO_IPV6 = 41,
		IPPROTO_ROUTING = 43,	// IPv6 routing header
		IPPROTO_FRAGMENT = 44,	// IPv6 fragmentation header
		IPPROTO_ESP = 50,		// encapsulating security payload
		IPPROTO_AUTH = 51,		// authentication header
		IPPROTO_ICMPV6 = 58,
		IPPROTO_NONE = 59,		// IPv6 no next header
		IPPROTO_DSTOPTS = 60	// IPv6 destination options
	}
}
