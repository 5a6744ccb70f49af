  /*
   * Holds the latest spectrum trace: signal-strength and frequency arrays at full
   * MAX_FREQUENCIES_PER_SET capacity, a point count, a white-space threshold and a list of
   * white-space regions.
   */
  using System.Collections;

  namespace TortaLix
  {
    #region LastSpectrumTrace class

    public class LastSpectrumTrace
      {
      public int[]    m_aiSignalStrengths_dBm;
      public long[]   m_ai64TraceFrequencies;    // in Hz
      public int      m_iPointsPerTrace;
      public int      m_iWhiteSpaceThreshold;
      public ArrayList m_arrWhiteSpaceRegions;   // of WhiteSpaceRegion class

      public LastSpectrumTrace()
        {
        m_aiSignalStrengths_dBm       = new int[CtlMainIMD.MAX_FREQUENCIES_PER_SET];
        m_ai64TraceFrequencies        = new long[CtlMainIMD.MAX_FREQUENCIES_PER_SET];
        // The count starts at 0 even though both arrays are allocated full size, so array Length
        // is not the number of points.
        m_iPointsPerTrace             = 0;
        m_iWhiteSpaceThreshold        = -118;
        m_arrWhiteSpaceRegions        = new System.Collections.ArrayList();
        m_arrWhiteSpaceRegions.Clear();
        }
      }
    #endregion
  }
