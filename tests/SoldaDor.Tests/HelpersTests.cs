using CalvaTro;
using Xunit;

namespace SoldaDor.Tests
{
    public class HelpersTests
    {
        // Condensing keeps each group's peak (a narrow carrier survives) at the group's first
        // frequency; 10 buckets asked for 4 steps go in whole pairs, giving 5, which is why the
        // acquisition code steps its target until the count fits.
        [Fact]
        public void CondenseKeepsGroupPeaksInWholeGroups()
        {
            int[] aiDbm = { -90, -40, -95, -96, -80, -85, -99, -98, -97, -60 };
            long[] ai64Hz = { 100, 110, 120, 130, 140, 150, 160, 170, 180, 190 };
            int[] aiOut = new int[2];
            long[] ai64Out = new long[2];

            int nSteps = Helpers.CondenseRawData(aiDbm, ai64Hz, 10, ref aiOut, ref ai64Out, 4);

            Assert.Equal(5, nSteps);
            Assert.Equal(new[] { -40, -95, -80, -98, -60 }, aiOut);
            Assert.Equal(new long[] { 100, 120, 140, 160, 180 }, ai64Out);
        }
    }
}
