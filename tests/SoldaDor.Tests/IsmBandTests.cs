using CalvaTro;
using Xunit;

namespace SoldaDor.Tests
{
    public class IsmBandTests
    {
        [Fact]
        public void BandEdgeFrequenciesMapToFirstAndLastChannels()
        {
            IsmBand ism = IsmBand.Instance;

            Assert.Equal(1, ism.GetChannelNumber(2412000000L));
            Assert.Equal(0, ism.GetChannelIndex(1));
            Assert.Equal(14, ism.GetChannelNumber(2484000000L));
            Assert.Equal(13, ism.GetChannelIndex(14));
            Assert.Equal(-1, ism.GetChannelNumber(2402000000L));

            Assert.Equal(36, ism.GetChannelNumber(5180000000L));
            Assert.Equal(0, ism.GetChannelIndex(36));
            Assert.Equal(165, ism.GetChannelNumber(5825000000L));
            Assert.Equal(12, ism.GetChannelIndex(165));
            Assert.Equal(-1, ism.GetChannelNumber(5170000000L));
            Assert.Equal(-1, ism.GetChannelIndex(100));
        }

        // A 2.4 GHz channel is 22 MHz wide: a bucket 11 MHz below channel 1 still counts for it,
        // one 12 MHz below counts for no channel.
        [Fact]
        public void ChannelDataTakesPeakWithinChannelWidth()
        {
            IsmBand ism = IsmBand.Instance;
            ism.CurrentIsmMode = IsmMode.ISM_24X;

            ism.UpdateChannelData(new long[] { 2400000000L, 2401000000L }, new[] { -30, -70 }, 2);

            Assert.Equal(-70, IsmBand.ChannelData_dBm[0]);
            Assert.Equal(IsmBand.NO_SIGNAL_DBM, IsmBand.ChannelData_dBm[1]);
        }
    }
}
