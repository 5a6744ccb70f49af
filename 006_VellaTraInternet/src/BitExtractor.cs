namespace VellaTra.Internet
{
	/// <summary>
	/// Bit field access for header fields already in host order.
	/// </summary>
	public class BitExtractor
	{
		/// <summary>
		/// Returns bitCount bits of value starting at startBit, bit 0 being the least significant.
		/// Example: BitExtract(0x60000000, 28, 4) = 6.
		/// </summary>
		public static uint BitExtract(uint value, int startBit, int bitCount)
		{
			uint mask = (bitCount >= 32) ? 0xFFFFFFFF : ((1u << bitCount) - 1);
			return ((value >> startBit) & mask);
		}
	}
}
