using System;
using VellaTra.Internet;
using Xunit;

namespace SoldaDor.Tests
{
    public class IPDatagramTests
    {
        // IPv6 header: version 6, traffic class 0xAB, flow label 0x02345, hop limit 255,
        // 2001:db8::1 -> 2001:db8::2:3, followed by the given next header, payload length and rest.
        static byte[] IPv6(byte nextHeader, int payloadLength, params byte[] rest)
        {
            byte[] b = new byte[40 + rest.Length];
            new byte[] { 0x6A, 0xB0, 0x23, 0x45, (byte)(payloadLength >> 8), (byte)payloadLength, nextHeader, 0xFF,
                0x20, 0x01, 0x0D, 0xB8 }.CopyTo(b, 0);
            b[23] = 1;
            b[24] = 0x20; b[25] = 0x01; b[26] = 0x0D; b[27] = 0xB8; b[37] = 2; b[39] = 3;
            rest.CopyTo(b, 40);
            return b;
        }

        [Fact]
        public void IPv4HeaderFieldsAreParsed()
        {
            byte[] b = { 0xEE, 0xEE,        // two bytes before the header
                0x45, 0x10, 0x00, 0x1C,     // version 4, 20 byte header, TOS 0x10, total length 28
                0x12, 0x34, 0x20, 0x03,     // identifier 0x1234, more fragments, offset 3 * 8
                0x40, 0x11, 0x5C, 0x4E,     // TTL 64, UDP, header checksum
                192, 0, 2, 1, 198, 51, 100, 7,
                1, 2, 3, 4, 5, 6, 7, 8 };
            IPv4Datagram ip = new IPv4Datagram(b, 2);

            Assert.Equal(4, ip.Version);
            Assert.Equal(20, ip.HeaderLength);
            Assert.Equal(28, ip.TotalLength);
            Assert.Equal(8, ip.DataLength);
            Assert.Equal(22, ip.OffsetToData);
            Assert.Equal(IPPROTO.IPPROTO_UDP, ip.Protocol);
            Assert.Equal(64, ip.TimeToLive);
            Assert.Equal(0x1234, ip.Identifier);
            Assert.Equal(24, ip.Offset);
            Assert.True(ip.MoreFragments && ip.IsFragment);
            Assert.False(ip.DontFragment || ip.FirstFragment || ip.LastFragment);
            Assert.Equal(0, ip.CalculateChecksum());
            Assert.Equal("192.0.2.1", ip.SourceAddress.ToString());
            Assert.Equal("198.51.100.7", ip.FinalDestinationAddress.ToString());
        }

        [Fact]
        public void IPv6HeaderAndFragmentAndHopByHopExtensionsAreParsed()
        {
            // Fragment header: next UDP, offset 185 * 8 with more fragments, id 42; then 8 bytes of data.
            IPv6Datagram ip = new IPv6Datagram(IPv6(44, 16,
                17, 0, 0x05, 0xC9, 0, 0, 0, 42,
                1, 2, 3, 4, 5, 6, 7, 8), 0);

            Assert.Equal(6, ip.Version);
            Assert.Equal(0xAB, ip.TrafficClass);
            Assert.Equal(0x02345u, ip.FlowLabel);
            Assert.Equal(255, ip.HopLimit);
            Assert.Equal(16, ip.PayloadLength);
            Assert.Equal(8, ip.DataLength);
            Assert.Equal(48, ip.OffsetToData);
            Assert.Equal(IPPROTO.IPPROTO_UDP, ip.Protocol);
            Assert.True(ip.IsFragment && ip.MoreFragments);
            Assert.Equal(1480, ip.Offset);
            Assert.False(ip.FirstFragment || ip.LastFragment);
            Assert.Equal("2001:db8::1", ip.SourceAddress.ToString());
            Assert.Equal("2001:db8::2:3", ip.DestinationAddress.ToString());

            // A jumbogram: payload length 0 and a hop-by-hop header of 16 bytes whose options are
            // PadN with no data, Jumbo Payload 65536 and PadN with 4 data bytes.
            ip = new IPv6Datagram(IPv6(0, 0,
                17, 1, 1, 0, 0xC2, 4, 0, 1, 0, 0, 1, 4, 0, 0, 0, 0,
                1, 2, 3, 4), 0);

            Assert.Equal(65536, ip.PayloadLength);
            Assert.Equal(IPPROTO.IPPROTO_UDP, ip.Protocol);
        }

        [Fact]
        public void TruncatedExtensionHeaderThrowsProtocolException()
        {
            // The fragment header needs 8 bytes; the buffer ends 4 bytes into it.
            ProtocolException ex = Assert.Throws<ProtocolException>(() => new IPv6Datagram(IPv6(44, 16, 17, 0, 0, 0), 0));
            Assert.Equal(IPPROTO.IPPROTO_FRAGMENT, ex.Protocol);
        }
    }
}
