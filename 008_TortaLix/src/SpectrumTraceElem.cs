  using System.Collections;

  namespace TortaLix
  {

  /// <summary>
  /// Raw text fields of one spectrum trace file; each is empty until parsed, so callers must
  /// tolerate empty strings when converting.
  /// </summary>
  public class SpectrumTraceElem
    {
    public string   m_strAppID;                 // ID of the application producing this file
    public string   m_strFormat;                // format name of this spectrum trace file
    public string   m_strDate;                  // date of this spectrum trace file
    public string   m_strStartTime;             // time this spectrum trace started
    public string   m_strWhiteSpaceThreshold;   // threshold to determine if we have white space region
    /// <summary>
    /// Start and end are in Hz here, while m_astrFreqsMHz holds MHz values, so conversion by
    /// 1,000,000 is needed when mixing them.
    /// </summary>
    public string   m_strStartFreqHz;           // start frequency of this spectrum trace
    public string   m_strEndFreqHz;             // end frequency of this spectrum trace
    public string   m_strPointsPerTrace;        // number of data points per trace
    public string   m_strCurrentTime;           // time current spectrum trace started

    /// <summary>
    /// Parallel to m_astrFreqsMHz: entry i of each list is one trace point.
    /// </summary>
    public ArrayList m_astrSignalStrengthsDbm;  // array of signal strengths
    public ArrayList m_astrFreqsMHz;            // array of frequencies

    public SpectrumTraceElem()
      {
      m_strAppID               = "";
      m_strFormat              = "";
      m_strDate                = "";
      m_strStartTime           = "";
      m_strWhiteSpaceThreshold = "";
      m_strStartFreqHz         = "";
      m_strEndFreqHz           = "";
      m_strPointsPerTrace      = "";
      m_strCurrentTime         = "";

      m_astrSignalStrengthsDbm = new ArrayList();
      m_astrSignalStrengthsDbm.Clear();

      m_astrFreqsMHz           = new ArrayList();
      m_astrFreqsMHz.Clear();
      }
    }    // end class
  }
