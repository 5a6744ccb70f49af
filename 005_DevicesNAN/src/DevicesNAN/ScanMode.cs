using System.Collections.Generic;

namespace DevicesNAN
{
    public enum ScanMode
    {
        /// <summary>
        /// Starts at 101, so casting a plain zero-based index gives no valid mode.
        /// </summary>
        SpectrumAnalysis = 101, /* Normal, full spectrum scan that is, AFAIK, Repeating... */
        MonitoredFrequencies, /* List of discrete freqs, Once only scan at time Kick-Off... */
        MonitoredBands, /* Multiple Frequency Bands as ROIs */
        NetDiscovery, /* To be used when NMS or network discovery is needed, stop at specific signal detections... */
        Logging,
        Unknown,
        // Names used by callers for members not listed above; numbered after the last existing value.
        Basic = 107
    };
}
