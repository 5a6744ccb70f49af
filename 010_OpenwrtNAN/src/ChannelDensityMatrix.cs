/*
 * Builds, per channel, a histogram of how many samples fell at each whole percentage from 0 to
 * 100, then finds each channel's "density center": the start of the 10-percent-wide window holding
 * the most samples. UpdateDataMatrix feeds the histogram, ComputeDensityCenters writes the results
 * into the shared OpenwrtGlobals.DensityCenters array, and GetDensityCenter reads them back by
 * channel number. Reset and ComputeDensityCenters both set every center to -1 first, meaning "no
 * data".
 */
using System.Windows.Forms;

using CalvaTro;

namespace OpenwrtNAN
{
    public class ChannelDensityMatrix
    {
        /// <summary>
        /// Rows are channel indexes from IsmBand.GetChannelIndex, not channel numbers; columns are
        /// percentages 0 through 100, hence 101 columns.
        /// </summary>
        private int[,] DataMatrix13x100 = new int[DataGlobals.MAX_PROFILER24X_CHANNELS, 101];

        public ChannelDensityMatrix()
        {
            Reset();
        }

        public void Reset()
        {
            for (int iChan = 0; iChan < DataGlobals.MAX_PROFILER24X_CHANNELS; iChan++)
            {
                OpenwrtGlobals.DensityCenters[iChan] = -1;

                for (int iPercent = 0; iPercent <= 100; iPercent++)
                {
                    DataMatrix13x100[iChan, iPercent] = 0;
                }
            }
        }

        /// <summary>
        /// Non-positive percentages, values above 100 and invalid channels are silently dropped, so
        /// bin 0 is never incremented.
        /// </summary>
        public void UpdateDataMatrix(int iChannel, int iPercent)
        {
            IsmBand TheIsm = IsmBand.Instance;

            if (iPercent <= 0)
            {
                return;
            }

            if (OpenwrtGlobals.IsValidChannel(iChannel) == false)
            {
                return;
            }

            if ((iPercent < 0) || (iPercent > 100))
            {
                return;
            }

            int iChanIndex = TheIsm.GetChannelIndex(iChannel);

            DataMatrix13x100[iChanIndex, iPercent]++;
        }

        /// <summary>
        /// Reads the shared globals array, so the value reflects the last Reset or
        /// ComputeDensityCenters call, not the current histogram.
        /// </summary>
        public int GetDensityCenter(int iWhichChannel)
        {
            IsmBand TheIsm = IsmBand.Instance;
            int iChanIndex = TheIsm.GetChannelIndex(iWhichChannel);

            return (OpenwrtGlobals.DensityCenters[iChanIndex]);
        }

        public void ComputeDensityCenters()
        {
            int iTemp = 0;
            int i10x10Sum = 0;
            int[,] p10x10Sums = new int[DataGlobals.MAX_PROFILER24X_CHANNELS, 101];

            for (int iChan = 0; iChan < DataGlobals.MAX_PROFILER24X_CHANNELS; iChan++)
            {
                OpenwrtGlobals.DensityCenters[iChan] = -1;

                for (int iPercent = 0; iPercent <= 100; iPercent++)
                {
                    p10x10Sums[iChan, iPercent] = 0;
                }
            }

            for (int iChan = 0; iChan < DataGlobals.MAX_PROFILER24X_CHANNELS; iChan++)
            {
                for (int iPercent = 0; iPercent <= 100; iPercent++)
                {
                    i10x10Sum = 0;

                    // Window for start p covers bins p through p+9, clipped at 100, so windows
                    // starting above 91 hold fewer than ten bins.
                    for (int iOffset = iPercent; iOffset < iPercent + 10; iOffset++)
                    {
                        if (iOffset > 100)
                        {
                            break;
                        }

                        else
                        {
                            i10x10Sum += DataMatrix13x100[iChan, iOffset];
                        }
                    }

                    p10x10Sums[iChan, iPercent] = i10x10Sum;
                }
            }

            iTemp = 0;

            for (int iChan = 0; iChan < DataGlobals.MAX_PROFILER24X_CHANNELS; iChan++)
            {
                iTemp = 0;
                for (int iPercent = 0; iPercent <= 100; iPercent++)
                {
                    // Strict > keeps the earliest window on ties, and a channel whose sums are all
                    // zero keeps -1. Example: counts 3 at 40, 5 at 45 and 2 at 52 give a best sum
                    // of 8 first at window 36 (36..45), so the center is 36. Starts at 90 or above
                    // are clamped to 90.
                    if (p10x10Sums[iChan, iPercent] > iTemp)
                    {
                        iTemp = p10x10Sums[iChan, iPercent];

                        OpenwrtGlobals.DensityCenters[iChan] = iPercent;

                        if (iPercent >= 90)
                        {
                            OpenwrtGlobals.DensityCenters[iChan] = 90;
                        }

                        if (iTemp == 0)
                        {
                            OpenwrtGlobals.DensityCenters[iChan] = -1;
                        }
                    }
                }
            }
        }
    }
}
