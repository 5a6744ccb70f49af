using System;

namespace CalvaTro
{
    /// <summary>
    /// The Wi-Fi channel plan of the ISM bands. Channels are numbered as in IEEE 802.11 and
    /// indexed within their band: 2.4 GHz channels 1 to 14 are indexes 0 to 13, and the 13
    /// unregulated 5 GHz channels (36 to 64 and 149 to 165, in steps of 4) are indexes 0 to 12.
    /// The channel data is the peak level of the latest sweep inside each channel of the current
    /// band.
    /// </summary>
    public sealed class IsmBand
    {
        /// <summary>
        /// Size of every per-channel array: the larger of the two bands (14 channels at 2.4 GHz).
        /// </summary>
        public const int COUNT_WIFICHANNELS_24X_5X = 14;

        /// <summary>
        /// Level of a channel that no bucket of the sweep falls in.
        /// </summary>
        public const int NO_SIGNAL_DBM = -118;

        private static readonly int[] s_aiChannels24x = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };
        private static readonly int[] s_aiChannels5x = { 36, 40, 44, 48, 52, 56, 60, 64, 149, 153, 157, 161, 165 };

        private static volatile IsmBand _Instance = null;
        private static object syncRoot = new Object();

        private static bool s_bSupports24GHzBand = true;
        private static bool s_bSupports6GHzBand = false;
        private static bool[] s_abIsChannelIndexSelected = new bool[COUNT_WIFICHANNELS_24X_5X];
        private static int[] s_aiChannelData_dBm = new int[COUNT_WIFICHANNELS_24X_5X];

        private IsmMode m_eCurrentIsmMode = IsmMode.ISM_24X;

        public static IsmBand Instance
        {
            get
            {
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                            _Instance = new IsmBand();
                    }
                }
                return _Instance;
            }
        }

        private IsmBand()
        {
            ResetChannelData();
        }

        public IsmMode CurrentIsmMode
        {
            get { return m_eCurrentIsmMode; }
            set { m_eCurrentIsmMode = value; }
        }

        /// <summary>
        /// Set from the analyser model: a 2.4 GHz model covers only the 2.4 GHz band, a 6 GHz
        /// model also the 5 GHz band.
        /// </summary>
        public static bool Supports24GHzBand
        {
            get { return s_bSupports24GHzBand; }
            set { s_bSupports24GHzBand = value; }
        }

        public static bool Supports6GHzBand
        {
            get { return s_bSupports6GHzBand; }
            set { s_bSupports6GHzBand = value; }
        }

        /// <summary>
        /// Which channel indexes of the current band the user has ticked.
        /// </summary>
        public static bool[] IsChannelIndexSelected
        {
            get { return s_abIsChannelIndexSelected; }
        }

        /// <summary>
        /// Peak dBm per channel index of the current band, from the latest UpdateChannelData.
        /// </summary>
        public static int[] ChannelData_dBm
        {
            get { return s_aiChannelData_dBm; }
        }

        public static void ResetChannelData()
        {
            for (int i = 0; i < COUNT_WIFICHANNELS_24X_5X; i++)
            {
                s_aiChannelData_dBm[i] = NO_SIGNAL_DBM;
            }
        }

        private int[] CurrentChannels_I()
        {
            if (m_eCurrentIsmMode == IsmMode.ISM_5X)
            {
                return s_aiChannels5x;
            }
            return s_aiChannels24x;
        }

        public int GetCountSupportedChannels()
        {
            return CurrentChannels_I().Length;
        }

        public bool Is24xChannel(int iChannel)
        {
            return Array.IndexOf(s_aiChannels24x, iChannel) >= 0;
        }

        public bool Is5xChannel(int iChannel)
        {
            return Array.IndexOf(s_aiChannels5x, iChannel) >= 0;
        }

        /// <summary>
        /// Index of the channel within its band, or -1 for a number that is no channel of either
        /// band.
        /// </summary>
        public int GetChannelIndex(int iChannel)
        {
            int iIndex = Array.IndexOf(s_aiChannels24x, iChannel);
            if (iIndex < 0)
            {
                iIndex = Array.IndexOf(s_aiChannels5x, iChannel);
            }
            return iIndex;
        }

        /// <summary>
        /// Centre frequency in Hz: 2407 + 5n MHz (channel 14 at 2484 MHz) and 5000 + 5n MHz.
        /// </summary>
        public static long GetChannelCenterFrequencyHz(int iChannel)
        {
            if (iChannel == 14)
            {
                return 2484000000L;
            }
            if (iChannel >= 1 && iChannel <= 13)
            {
                return (2407L + 5L * iChannel) * 1000000L;
            }
            return (5000L + 5L * iChannel) * 1000000L;
        }

        /// <summary>
        /// Channel number of a centre frequency (rounded to the 5 MHz raster), or -1 when it is no
        /// channel of either band.
        /// </summary>
        public int GetChannelNumber(long i64FrequencyHz)
        {
            long i64MHz = (i64FrequencyHz + 500000L) / 1000000L;
            int iChannel;
            if (i64MHz >= 2480 && i64MHz <= 2488)
            {
                iChannel = 14;
            }
            else if (i64MHz < 3000)
            {
                iChannel = (int)Math.Round((i64MHz - 2407) / 5.0);
            }
            else
            {
                iChannel = (int)Math.Round((i64MHz - 5000) / 5.0);
            }
            if (Is24xChannel(iChannel) && Math.Abs(GetChannelCenterFrequencyHz(iChannel) / 1000000L - i64MHz) <= 2)
            {
                return iChannel;
            }
            if (Is5xChannel(iChannel) && Math.Abs(GetChannelCenterFrequencyHz(iChannel) / 1000000L - i64MHz) <= 2)
            {
                return iChannel;
            }
            return -1;
        }

        /// <summary>
        /// Stores, for each channel of the current band, the peak of the buckets within its width
        /// (22 MHz at 2.4 GHz, 20 MHz at 5 GHz, edges included). 2.4 GHz channels overlap, so one
        /// bucket can count for up to five of them.
        /// </summary>
        public void UpdateChannelData(long[] ai64FreqsHz, int[] aiSignalStrengths_dBm, int iNBuckets)
        {
            int[] aiChannels = CurrentChannels_I();
            long i64HalfWidthHz = (m_eCurrentIsmMode == IsmMode.ISM_5X) ? 10000000L : 11000000L;

            for (int iIndex = 0; iIndex < aiChannels.Length; iIndex++)
            {
                long i64CenterHz = GetChannelCenterFrequencyHz(aiChannels[iIndex]);
                int iPeak_dBm = NO_SIGNAL_DBM;
                for (int i = 0; i < iNBuckets; i++)
                {
                    if (Math.Abs(ai64FreqsHz[i] - i64CenterHz) <= i64HalfWidthHz && aiSignalStrengths_dBm[i] > iPeak_dBm)
                    {
                        iPeak_dBm = aiSignalStrengths_dBm[i];
                    }
                }
                s_aiChannelData_dBm[iIndex] = iPeak_dBm;
            }
            for (int iIndex = aiChannels.Length; iIndex < COUNT_WIFICHANNELS_24X_5X; iIndex++)
            {
                s_aiChannelData_dBm[iIndex] = NO_SIGNAL_DBM;
            }
        }
    }
}
