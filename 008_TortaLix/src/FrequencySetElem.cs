  using System.Collections;

  namespace TortaLix
  {

  /// <summary>
  /// One frequency set as read from XML; all values stay as strings and are converted by the
  /// caller.
  /// </summary>
  public class FrequencySetElem
    {
    public string   m_strID;              // ID of this frequency set
    public string   m_strStartFreqMHz;    // start freq non-adjustable
    public string   m_strEndFreqMHz;      // end freq non-adjustable
    /// <summary>
    /// Parallel to m_astrDescription: index i of each list describes the same frequency.
    /// </summary>
    public ArrayList m_astrFreqMHz;       // array of non-adjustable freqs
    public ArrayList m_astrDescription;   // array of description for the above freqs

    public FrequencySetElem()
      {
      m_strID              = "";
      m_strStartFreqMHz    = "";
      m_strEndFreqMHz      = "";

      m_astrFreqMHz        = new ArrayList();
      m_astrFreqMHz.Clear();
      m_astrDescription    = new ArrayList();
      m_astrDescription.Clear();
      }
    }    // end class
  }
