/*
 * Keeps one signal record per BLE device and a shared static list of them, plus helpers and
 * comparers for showing and sorting that list. PrepareForNewScan creates the list on its first
 * call and resets every entry to inactive at -100 dBm. Until that first call, BssidInfosList
 * returns null. Setting Signal_dBm also recomputes RssiPercent, so the percent follows the last
 * dBm assigned through the property. Flags are kept as strings, and lookups compare them against
 * "YES". Static helpers find entries by Bssid, copy records field by field and pass the Bssid to
 * Helpers for colours; the comparer classes sort an ArrayList of records for display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaTro
{
  public class BLEDeviceInfo
  {
    /// <summary>
    /// Shared by all instances and stays null until PrepareForNewScan creates it; BssidInfosList
    /// hands out this same list object.
    /// </summary>
    private static ArrayList m_aoBssidInfos_NetInfo;

    /// <summary>
    /// Stored as given with no range check; it is shared across the whole application.
    /// </summary>
    private static int m_iTimeIntervalPerScan = 0;

    private static string m_strApplicationName = "";

    /// <summary>
    /// 최대 RSSI 수신감도 -20dBm
    /// </summary>
    private const int max_signal = -20;
    /// <summary>
    /// 최소 RSSI 수신감도 -85dBm
    /// </summary>
    private const int disassociation_signal = -85;

    /// <summary>
    /// NetInfo Data List
    /// </summary>
    public static ArrayList BssidInfosList => m_aoBssidInfos_NetInfo;

    /// <summary>
    /// 사용자 설정 스캔 시간 주기 (단위 : msec)
    /// </summary>
    public static int TimeIntervalPerScan
    {
      get
      {
        return m_iTimeIntervalPerScan;
      }

      set
      {
        m_iTimeIntervalPerScan = value;
      }
    }

    /// <summary>
    /// 어플리케이션 이름을 chart 위에 표시할 수 있도록 설정함
    /// </summary>
    public static string ApplicationName
    {
      get
      {
        return m_strApplicationName;
      }

      set
      {
        m_strApplicationName = value;
      }
    } 

    /// <summary>
    /// 현재 들어온 신호세기 값 (단위 : %)
    /// </summary>
    public string RssiPercent
    {
      get
      {
        return m_strRssiPercent;
      }

      set
      {
        m_strRssiPercent = value;
      }
    }

    /// <summary>
    /// 스냅샷을 한 Snap Shot 신호세기 값 (단위 : %)
    /// </summary>
    public string RssiSnapshotPercent
    {
      get
      {
        return m_strRssiSnapshotPercent;
      }

      set
      {
        m_strRssiSnapshotPercent = value;
      }
    }

    /// <summary>
    /// 현재 들어온 신호세기에서 스냅샷 신호세기값을 뺀 차이 값 (단위 : %)
    /// </summary>
    public string RssiDifferentialPercent
    {
      get
      {
        return m_strRssiDifferentialPercent;
      }

      set
      {
        m_strRssiDifferentialPercent = value;
      }
    }

    /// <summary>
    /// SSID 네트워크의 Color
    /// </summary>
    public Color Color
    {
      get
      {
        return m_Color;
      }

      set
      {
        m_Color = value;
      }
    }

    /// <summary>
    /// 현재 데이타의 OLE날짜시간 정보
    /// </summary>
    public double OleDateTime { get => m_dOleDateTime; set => m_dOleDateTime = value; }

    /// <summary>
    /// 현재 시스템 시간
    /// </summary>
    public string CurrentTime { get => m_strCurrentTime; set => m_strCurrentTime = value; }

    /// <summary>
    /// BssidInfos 리스트를 초기화 하는 부분
    /// </summary>
    /// <param name="bClearList"></param>
    /// <returns></returns>
    public static bool PrepareForNewScan(bool bClearList)
    {
      try
      {
        // Creating the list lazily lets the first call succeed, and a later call with bClearList
        // false still has a list to walk.
        if (m_aoBssidInfos_NetInfo == null)
        {
          m_aoBssidInfos_NetInfo = new ArrayList();
        }

        // With false, existing entries are kept, so devices from earlier scans stay in the list
        // and are only reset below.
        if (bClearList)
        {
          m_aoBssidInfos_NetInfo.Clear();
        }
      }
      catch (Exception)
      {
      }

      // Each kept entry becomes inactive at -100 dBm; the Signal_dBm setter then also sets
      // RssiPercent to "2" (100 - 80*80/65 = 100 - 98).
      foreach (BLEDeviceInfo oDevInfo in CalvaTro.BLEDeviceInfo.BssidInfosList)
      {
        oDevInfo.IsActive = "NO".ToString();
        oDevInfo.Signal_dBm = "-100";
      }
      // Returns true on every path, including when list creation or clearing threw and was
      // swallowed.
      return true;
    }

    /// <summary>
    /// The constructor sets this to -1, so -1 means no index has been assigned.
    /// </summary>
    private int m_iIndex;
    private double m_dOleDateTime;
    private string m_strCurrentTime;
    private bool m_bIsNoSignal;
    private string m_strSsid = ""; // SSID NAME
    private string m_strBssid = ""; // BSSID MAC ADDRESS 
    /// <summary>
    /// Stays empty until Signal_dBm is set; after that the setter guarantees a non-empty string,
    /// and "-100" stands in for an empty value.
    /// </summary>
    private string m_strSignal_dBm = ""; //Power Signal Value -20 ~ -80 값을 가지며 -20에 가까울수록 Signal Power이 크다. "가장 강하다"
    private string m_strRssiPercent = ""; // "현재 신호세기" %비율로 표시한 신호 세기 값을 표시함
    private string m_strRssiSnapshotPercent = ""; // "스냅샷 신호세기" 스냅샷을 한 신호세기값을 %비율로 표시함
    private string m_strRssiDifferentialPercent = ""; // "현재 신호세기 - 스냅샷 신호세기" 현재 신호세기에서 스냅샷 신호세기를 뺀 값을 %비율로 표시함
    private Color m_Color = Color.FromArgb(255, 0, 0); // BSSID 네트워크를 구분하는 색상값
    /// <summary>
    /// These three flags are free strings; IsCurrentlyChecked and IsCurrentlySelected treat only
    /// "YES" (any case) as true, and PrepareForNewScan writes "NO".
    /// </summary>
    private string m_strIsActive = "";
    private string m_strIsChecked = "";
    private string m_strIsSelected = "";

    // Constructors
    public BLEDeviceInfo()
    {
      m_iIndex = -1;
      m_strSsid = "";
      m_strBssid = "";
      m_strSignal_dBm = "";
      m_strRssiPercent = "";
      m_strRssiSnapshotPercent = "";
      m_strRssiDifferentialPercent = "";
      m_strIsActive = "";
      m_strIsChecked = "";
      m_strIsSelected = "";
      m_Color = Color.FromArgb(255, 0, 0);
      // Each new record is stamped with the moment it was built, as an OLE Automation date (days
      // as a double).
      m_dOleDateTime = DateTime.Now.ToOADate();
      // Parts are not zero-padded, so 09:05:03 becomes "9:5:3".
      m_strCurrentTime = DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString();
      m_bIsNoSignal = false;
    }

    /// <summary>
    /// 신호세기 정보 복사
    /// </summary>
    /// <param name="aoSrcBssidInfos"></param>
    /// <param name="aoDstBssidInfos"></param>
    /// <returns></returns>
    public static int DeepCopy(ArrayList aoSrcBssidInfos, ref ArrayList aoDstBssidInfos)
    {
      // Every element of the source must be a BLEDeviceInfo, or the cast in foreach throws
      // InvalidCastException. Because the destination is cleared first, passing the same list as
      // both arguments empties it and returns 0.
      int iNumNets = 0;

      aoDstBssidInfos.Clear();

      foreach (BLEDeviceInfo oSrcBssidInfo in aoSrcBssidInfos)
      {
        // The fresh record's own timestamp is overwritten below, so the copy keeps the source's
        // time.
        BLEDeviceInfo oDstBssidInfo = new BLEDeviceInfo();
        oDstBssidInfo.m_iIndex = oSrcBssidInfo.m_iIndex;
        oDstBssidInfo.m_strSsid = oSrcBssidInfo.m_strSsid;
        oDstBssidInfo.m_strBssid = oSrcBssidInfo.m_strBssid;
        // Assigned to the field directly, not through the Signal_dBm setter, so RssiPercent is
        // copied as stored and is not recomputed.
        oDstBssidInfo.m_strSignal_dBm = oSrcBssidInfo.m_strSignal_dBm;
        oDstBssidInfo.m_strRssiPercent = oSrcBssidInfo.m_strRssiPercent;
        oDstBssidInfo.m_strRssiSnapshotPercent = oSrcBssidInfo.m_strRssiSnapshotPercent;
        oDstBssidInfo.m_strRssiDifferentialPercent = oSrcBssidInfo.m_strRssiDifferentialPercent;
        oDstBssidInfo.m_strIsActive = oSrcBssidInfo.m_strIsActive;
        oDstBssidInfo.m_strIsChecked = oSrcBssidInfo.m_strIsChecked;
        oDstBssidInfo.m_strIsSelected = oSrcBssidInfo.m_strIsSelected;
        oDstBssidInfo.m_Color = oSrcBssidInfo.m_Color;
        oDstBssidInfo.m_dOleDateTime = oSrcBssidInfo.m_dOleDateTime;
        oDstBssidInfo.m_strCurrentTime = oSrcBssidInfo.m_strCurrentTime;
        oDstBssidInfo.m_bIsNoSignal = oSrcBssidInfo.m_bIsNoSignal;

        aoDstBssidInfos.Add(oDstBssidInfo);
        iNumNets++;
      }

      // Equals the number of source elements, which is now also the destination's Count.
      return iNumNets;
    }

    /// <summary>
    /// 정보 복사
    /// </summary>
    /// <param name="oDevInfoSrc"></param>
    /// <param name="oDevInfoDst"></param>
    public static void DeepCopy(BLEDeviceInfo oDevInfoSrc, ref BLEDeviceInfo oDevInfoDst)
    {
      // Fills an existing object in place; dst is never reassigned, so the caller's reference is
      // unchanged, and a null dst throws NullReferenceException.
      oDevInfoDst.m_iIndex = oDevInfoSrc.m_iIndex;
      oDevInfoDst.m_strSsid = oDevInfoSrc.m_strSsid;
      oDevInfoDst.m_strBssid = oDevInfoSrc.m_strBssid;
      oDevInfoDst.m_strSignal_dBm = oDevInfoSrc.m_strSignal_dBm;
      oDevInfoDst.m_strRssiPercent = oDevInfoSrc.m_strRssiPercent;
      oDevInfoDst.m_strRssiSnapshotPercent = oDevInfoSrc.m_strRssiSnapshotPercent;
      oDevInfoDst.m_strRssiDifferentialPercent = oDevInfoSrc.m_strRssiDifferentialPercent;
      oDevInfoDst.m_strIsActive = oDevInfoSrc.m_strIsActive;
      oDevInfoDst.m_strIsChecked = oDevInfoSrc.m_strIsChecked;
      oDevInfoDst.m_strIsSelected = oDevInfoSrc.m_strIsSelected;
      oDevInfoDst.m_Color = oDevInfoSrc.m_Color;
      oDevInfoDst.m_dOleDateTime = oDevInfoSrc.m_dOleDateTime;
      oDevInfoDst.m_strCurrentTime = oDevInfoSrc.m_strCurrentTime;
      oDevInfoDst.m_bIsNoSignal = oDevInfoSrc.m_bIsNoSignal;
    }

    public int Index
    {
      get
      {
        return m_iIndex;
      }

      set
      {
        m_iIndex = value;
      }
    }

    /// <summary>
    /// PrepareForNewScan sets this to "NO" on every kept entry before a scan.
    /// </summary>
    public string IsActive
    {
      get
      {
        return m_strIsActive;
      }

      set
      {
        m_strIsActive = value;
      }
    }

    /// <summary>
    /// Only "YES" in any case counts as checked in IsCurrentlyChecked.
    /// </summary>
    public string IsChecked
    {
      get
      {
        return m_strIsChecked;
      }

      set
      {
        m_strIsChecked = value;
      }
    }

    public string IsSelected
    {
      get
      {
        return m_strIsSelected;
      }

      set
      {
        m_strIsSelected = value;
      }
    }

    public string Ssid
    {
      get
      {
        return m_strSsid;
      }

      set
      {
        m_strSsid = value;
      }
    }

    public string Bssid
    {
      get
      {
        return m_strBssid;
      }

      set
      {
        m_strBssid = value;
      }
    }

    public bool NoSignal
    {
      get
      {
        return m_bIsNoSignal;
      }

      set
      {
        m_bIsNoSignal = value;
      }
    }

    public string Signal_dBm
    {
      get
      {
        return m_strSignal_dBm;
      }

      set
      {
        m_strSignal_dBm = value;
        // Empty input becomes "-100". A null value throws here, because the field is read before
        // any null check.
        if (m_strSignal_dBm.Length < 1)
        {
          m_strSignal_dBm = "-100";
        }
        // The field is assigned before parsing, so non-numeric text throws FormatException and
        // leaves that text stored with the old percent. Example: "-60" gives 100 - 3200/65 = 100 -
        // 49 = 51.
        int iRssiPercent = Convert_dBm_To_Percent(Convert.ToInt32(m_strSignal_dBm.ToString()));
        m_strRssiPercent = iRssiPercent.ToString();
      }
    }

    public string Signal_milliWatts
    {
      get
      {
        // A record whose signal was never set reports "0.0" instead of failing to parse.
        if (m_strSignal_dBm.Length < 1)
        {
          return "0.0";
        }
        // Formula: mw = 10 ^ (dBm / 10)
        int iRssi_dBm = int.Parse(m_strSignal_dBm.ToString());
        // Uses 10^(dBm/10); -60 dBm gives 0.000001 mW.
        double dRssi_milliwatts = Math.Pow(10.0, (iRssi_dBm / 10.0));
        // Scales by one million, so -60 dBm formats as "1". With only '#' digits, a value that
        // rounds to zero at four decimals, such as -110 dBm (0.00001), formats as an empty string.
        dRssi_milliwatts *= 1000000;
        return (string.Format("{0:###.####}", dRssi_milliwatts)).ToString();
      }
    }

    public double Signal_mWatts
    {
      get
      {
        if (m_strSignal_dBm.Length < 1)
        {
          return 0;
        }
        // Formula: mw = 10 ^ (dBm / 10)
        int iRssi_dBm = int.Parse(m_strSignal_dBm.ToString());
        // Returns the unscaled milliwatt value, such as 0.000001 for -60 dBm.
        double dRssi_milliwatts = Math.Pow(10.0, (iRssi_dBm / 10.0));
        return dRssi_milliwatts;
      }
    }

    /// <summary>
    /// Convert signal strength quality to actual RSSI value in dBm
    /// This formula is the same as the MSDN recommended formula - http://msdn.microsoft.com/en-us/library/ms706858(VS.85).aspx
    /// </summary>
    /// <param name="iLinkQuality"></param>
    /// <returns></returns>
    public static int ComputeRssiFromLinkQuality(int iLinkQuality)
    {
      // Quality is clamped to 0..100 first, so the result always lies in -100..-50 dBm.
      if (iLinkQuality > 100)
      {
        iLinkQuality = 100;
      }
      else if (iLinkQuality < 0)
      {
        iLinkQuality = 0;
      }
      // Odd qualities land on a half dBm, and the int cast truncates toward zero: 61 gives -69.5,
      // which becomes -69.
      return (int)(0.5f * iLinkQuality - 100);
    }

    /// <summary>
    /// Convert actual RSSI in dBm to signal strength quality value
    /// This formula is the same as the MSDN recommended formula - http://msdn.microsoft.com/en-us/library/ms706858(VS.85).aspx
    /// </summary>
    /// <param name="iRssi"></param>
    /// <returns></returns>
    public static int ComputeLinkQualityFromRssi(int iRssi)
    {
      // Inverse mapping: -70 gives 60, -50 or stronger gives 100, and -100 or weaker gives 0. A
      // round trip can drift: 61 goes to -69, which comes back as 62.
      int iLinkQuality = (iRssi + 100) * 2;
      if (iLinkQuality < 0)
      {
        iLinkQuality = 0;
      }
      else if (iLinkQuality > 100)
      {
        iLinkQuality = 100;
      }
      return iLinkQuality;
    }

    /// <summary>
    /// Convert dBm value to percent value
    /// if dBm is -20 ==> 100%
    /// if dBm is -50 ==> 64%
    /// if dBm is -60 ==> 51%
    /// if dBm is -70 ==> 39%
    /// if dBm is -80 ==> 27%
    /// if dBm is -90 ==> 14%
    /// </summary>
    /// <param name="iSignal_dBm"></param>
    /// <returns></returns>
    public static int Convert_dBm_To_Percent(int iSignal_dBm)
    {
      // 최대신호보다 큰 Signal dbm 
      if (iSignal_dBm > max_signal)
      {
        // Signals stronger than -20 dBm are clamped so that they map to exactly 100.
        iSignal_dBm = max_signal;
      }

      // dbm 을 %로 변환하는 공식
      int Percentage = 100 - (80 * (max_signal - iSignal_dBm)) / (65); 
      if (Percentage > 100) 
      {
        Percentage = 100;
      }
      // Below about -101 dBm the formula goes negative (-102 gives 100 - 100 = 0 after
      // truncation), so weaker signals are held at 0.
      if (Percentage < 0)
      {
        Percentage = 0;
      }
      return Percentage;
    }

    /// <summary>
    /// Convert dBm value to signal quality string
    ///</summary>
    /// <param name="iSignal_dBm"></param>
    /// <returns></returns>
    public static string Convert_dBm_To_SignalQualityString(int iSignal_dBm)
    {

      // Every test is strict, so each boundary falls into the lower band: -57 is "Very Good", -67
      // "Good", -71 "Low", -81 "Very Low" and -90 "Poor".
      if (iSignal_dBm > -57)
      {
        return "Excellent";
      }
      if (iSignal_dBm > -67)
      {
        return "Very Good";
      }
      if (iSignal_dBm > -71)
      {
        return "Good";
      }
      if (iSignal_dBm > -81)
      {
        return "Low";
      }
      if (iSignal_dBm > -90)
      {
        return "Very Low";
      }
      return "Poor";
    }

    /// <summary>
    /// Linear scan that returns the first entry whose Bssid matches ignoring case, or -1; a null
    /// Bssid on either side throws.
    /// </summary>
    public static int FindBssidIndex(ArrayList aoBssidInfos, BLEDeviceInfo bssid)
    {
      for (int i = 0; i < aoBssidInfos.Count; i++)
      {
        if (((BLEDeviceInfo)aoBssidInfos[i]).Bssid.ToString().Equals(bssid.Bssid.ToString(), StringComparison.OrdinalIgnoreCase))
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// Same search as FindBssidIndex, but the match is ordinal and case-sensitive, so "AA:BB" and
    /// "aa:bb" do not match here.
    /// </summary>
    public static int FindIndex(ArrayList aoBssidInfos, BLEDeviceInfo oBssidInfo)
    {
      BLEDeviceInfo oBssidInfoTemp;
      for (int i = 0;
          i < aoBssidInfos.Count;
          i++)
      {
        oBssidInfoTemp = (BLEDeviceInfo)(aoBssidInfos[i]);
        if (oBssidInfo.Bssid.ToString().Equals(oBssidInfoTemp.Bssid.ToString()))
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// Case-sensitive search that returns the first match's Ssid. An empty result can mean either
    /// no match or a match whose Ssid is empty.
    /// </summary>
    public static string GetSsid(ArrayList aoBssidInfos, BLEDeviceInfo oBssidInfo)
    {
      BLEDeviceInfo oBssidInfoTemp;

      string strResult = "";

      for (int i = 0;
          i < aoBssidInfos.Count;
          i++)
      {
        oBssidInfoTemp = (BLEDeviceInfo)(aoBssidInfos[i]);
        if (oBssidInfo.Bssid.ToString().Equals(oBssidInfoTemp.Bssid.ToString()))
        {
          strResult = oBssidInfoTemp.m_strSsid;
          return strResult;
        }
      }
      return strResult;
    }

    /// <summary>
    /// Same case-insensitive search, keyed by a raw BSSID string instead of a record.
    /// </summary>
    public static int FindBssidIndex(ArrayList aoBssidInfos, string strBssid)
    {
      for (int i = 0; i < aoBssidInfos.Count; i++)
      {
        if (((BLEDeviceInfo)aoBssidInfos[i]).Bssid.ToString().Equals(strBssid, StringComparison.OrdinalIgnoreCase))
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// The flag is read from the list entry with the same Bssid, not from the argument, so a stale
    /// copy still reports the list's current state.
    /// </summary>
    public static bool IsCurrentlyChecked(ArrayList aoBssidInfos, BLEDeviceInfo bssid)
    {
      int iIndex = 0;
      iIndex = FindBssidIndex(aoBssidInfos, bssid);
      if (-1 == iIndex)
      {
        return false;
      }
      if (((BLEDeviceInfo)aoBssidInfos[iIndex]).IsChecked.ToString().Equals("YES", StringComparison.OrdinalIgnoreCase))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Same lookup as IsCurrentlyChecked, reading IsSelected from the list entry; an unknown Bssid
    /// gives false.
    /// </summary>
    public static bool IsCurrentlySelected(ArrayList aoBssidInfos, BLEDeviceInfo bssid)
    {
      int iIndex = 0;
      iIndex = FindBssidIndex(aoBssidInfos, bssid);
      if (-1 == iIndex)
      {
        return false;
      }
      if (((BLEDeviceInfo)aoBssidInfos[iIndex]).IsSelected.ToString().Equals("YES", StringComparison.OrdinalIgnoreCase))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Passes only the Bssid string on, so records sharing a Bssid share one colour-table entry.
    /// </summary>
    public static void AddBssidToColorTable(BLEDeviceInfo oBssidInfo)
    {
      Helpers.AddBssidToColorTable(oBssidInfo.Bssid.ToString());
    }

    /// <summary>
    /// The colour comes from Helpers by Bssid, not from this record's Color property.
    /// </summary>
    public static Color GetColorAssociatedWithBssid(BLEDeviceInfo oBssidInfo)
    {
      Color rgbBssidColor = Helpers.GetColorAssociatedWithBssid(oBssidInfo.Bssid.ToString());
      return rgbBssidColor;
    }

    /// <summary>
    /// Clears the output, then appends one Ssid per record in list order, keeping duplicates and
    /// empty names; it always returns true.
    /// </summary>
    public static bool BssidInfosToSsidList(ArrayList aoBssidInfos, ref ArrayList astrSsidList)
    {
      astrSsidList.Clear();

      foreach (object o in aoBssidInfos)
      {
        BLEDeviceInfo oBssidInfo = (BLEDeviceInfo)o;
        string strSsid = oBssidInfo.Ssid.ToString();
        astrSsidList.Add(strSsid);
      }
      return true;
    }

    /// <summary>
    /// Same as BssidInfosToSsidList but collects Bssid strings.
    /// </summary>
    public static bool BssidInfosToBssidList(ArrayList aoBssidInfos, ref ArrayList astrBssidList)
    {
      astrBssidList.Clear();

      foreach (object o in aoBssidInfos)
      {
        BLEDeviceInfo oBssidInfo = (BLEDeviceInfo)o;
        string strBssid = oBssidInfo.Bssid.ToString();
        astrBssidList.Add(strBssid);
      }
      return true;
    }
  }

  /// <summary>
  /// BLE의 Device Info를 이용한 네트워크 리스트 정렬화
  /// </summary>
  public class BleDeviceInfoComparer_Ssid : IComparer
  {
    /// <summary>
    /// Both names are upper-cased with the current culture before a culture-sensitive CompareTo, so
    /// the order ignores case. A null Ssid throws.
    /// </summary>
    int IComparer.Compare(object a, object b)
    {
      BLEDeviceInfo bssid_a = (BLEDeviceInfo)a;
      BLEDeviceInfo bssid_b = (BLEDeviceInfo)b;

      // SSID 기준으로 알파벳 순서로 정렬함

      string str1 = bssid_a.Ssid.ToUpper().ToString();
      string str2 = bssid_b.Ssid.ToUpper().ToString();
      // CompareTo runs twice and its result is reduced to -1, 0 or 1; ascending order.
      if (str1.CompareTo(str2) < 0)
      {
        return -1;
      }
      else if (str1.CompareTo(str2) > 0)
      {
        return 1;
      }
      else
      {
        return 0;
      }
    }
  }
  //Bssid 기준으로 알파벳 순서로 정렬함
  public class BleDeviceInfoComparer_Bssid : IComparer
  {
    /// <summary>
    /// Ascending, case-insensitive order by Bssid text, built the same way as the SSID comparer.
    /// </summary>
    int IComparer.Compare(object a, object b)
    {
      BLEDeviceInfo bssid_a = (BLEDeviceInfo)a;
      BLEDeviceInfo bssid_b = (BLEDeviceInfo)b;
      // BSSID 기준으로 알파벳 순서로 정렬함

      string str1 = bssid_a.Bssid.ToUpper().ToString();
      string str2 = bssid_b.Bssid.ToUpper().ToString();
      if (str1.CompareTo(str2) < 0)
      {
        return -1;
      }
      else if (str1.CompareTo(str2) > 0)
      {
        return 1;
      }
      else
      {
        return 0;
      }
    }
  }

  //RSSI 기준으로 숫자가 큰쪽으로 정렬함
  public class BleDeviceInfoComparer_Rssi : IComparer
  {
    /// <summary>
    /// Sorts descending by percent. A record whose signal was never set has an empty RssiPercent,
    /// and Convert.ToInt32 throws FormatException on it, which aborts the sort.
    /// </summary>
    int IComparer.Compare(object a, object b)
    {
      BLEDeviceInfo bssid_a = (BLEDeviceInfo)a;
      BLEDeviceInfo bssid_b = (BLEDeviceInfo)b;
      // RSSI 기준으로 숫자가 큰쪽으로 정렬함

      int RssiPercent_a = Convert.ToInt32(bssid_a.RssiPercent.ToString());
      int RssiPercent_b = Convert.ToInt32(bssid_b.RssiPercent.ToString());
      if (RssiPercent_a < RssiPercent_b)
      {
        return 1;
      }
      if (RssiPercent_a > RssiPercent_b)
      {
        return -1;
      }
      return 0;
    }
  }

  /// <summary>
  /// Signal 기준으로 숫자가 큰쪽으로 정렬함
  /// </summary>
  public class BleDeviceInfoComparer_Signal : IComparer
  {
    /// <summary>
    /// If either dBm string does not parse (for example, empty on a fresh record), the pair is
    /// reported as equal instead of throwing.
    /// </summary>
    int IComparer.Compare(object a, object b)
    {
      BLEDeviceInfo bssid_a = (BLEDeviceInfo)a;
      BLEDeviceInfo bssid_b = (BLEDeviceInfo)b;
      // RSSI 기준으로 숫자가 큰쪽으로 정렬함

      int RssiPercent_a = 0;
      int RssiPercent_b = 0;


      if (int.TryParse(bssid_a.Signal_dBm.ToString(), out RssiPercent_a) == false)  //파싱에러시 정렬 포기
      {
        return 0;
      }
      if (int.TryParse(bssid_b.Signal_dBm.ToString(), out RssiPercent_b) == false)  //파싱에러시 정렬 포기
      {
        return 0;
      }

      // Sorts descending by dBm value, so -40 comes before -70.
      if (RssiPercent_a < RssiPercent_b)
      {
        return 1;
      }
      if (RssiPercent_a > RssiPercent_b)
      {
        return -1;
      }
      return 0;
    }
  }
  //RssiSnapshot 기준으로 숫자가 큰쪽으로 정렬함
  public class BleDeviceInfoComparer_RssiSnapshot : IComparer
  {
    /// <summary>
    /// RssiSnapshotPercent is only set through its property, and an empty value throws
    /// FormatException here, just as in the RSSI comparer.
    /// </summary>
    int IComparer.Compare(object a, object b)
    {
      BLEDeviceInfo bssid_a = (BLEDeviceInfo)a;
      BLEDeviceInfo bssid_b = (BLEDeviceInfo)b;
      // RssiSnapshot 기준으로 숫자가 큰쪽으로 정렬함

      int RssiPercent_a = Convert.ToInt32(bssid_a.RssiSnapshotPercent.ToString());
      int RssiPercent_b = Convert.ToInt32(bssid_b.RssiSnapshotPercent.ToString());
      if (RssiPercent_a < RssiPercent_b)
      {
        return 1;
      }
      if (RssiPercent_a > RssiPercent_b)
      {
        return -1;
      }
      return 0;
    }
  }
}
