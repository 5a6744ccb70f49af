using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalvaTro
{
  /// <summary>
  /// One Wi-Fi BSSID entry. The static settings below are shared by all instances.
  /// </summary>
  public class BssidInfo
  {
    //
    //#####################################################################
    // Static Methods and Attributes 
    //#####################################################################
    //   

    private static int m_iTimeIntervalPerScan = 0;

    private static string m_strApplicationName = "";

    /// <summary>
    /// The two mode flags start opposite, with NDIS on. The setters below keep them opposite.
    /// </summary>
    private static bool m_bUseNdisMode = true;
    private static bool m_bUseNativeWlanApiMode = false;

    /// <summary>
    /// 802.11 어댑터 감지 여부 플래그
    /// </summary>
    private static bool m_bIsDetect80211Adapter = false;

    private const int max_signal = -20;
    private const int disassociation_signal = -85;

    // Constructors
    public BssidInfo()
    {
      m_iIndex = -1;
      m_strSupportedRates = "";
      m_strSsid = "";
      m_strBssid = "";
      m_strSignal_dBm = "";
      m_strRssiPercent = "";
      m_strRssiSnapshotPercent = "";
      m_strRssiDifferentialPercent = "";
      m_strFriendlyQuality = "";
      m_strInfrastructureMode = "";
      m_strAuthenticationMode = "";
      m_strEncryptionStatus = "";
      m_strNetworkType = "";
      m_strBeaconPeriod = "";
      m_strChannel = "";
      m_strFrequency = "";
      m_strIsActive = "";
      m_strIsChecked = "";
      m_strIsSelected = "";
      m_Color = Color.FromArgb(255, 0, 0);
      // The timestamp is taken at construction. DeepCopy overwrites it with the source's values.
      m_dOleDateTime = DateTime.Now.ToOADate();
      // The parts are not zero-padded, so 9:05:03 is stored as "9:5:3".
      m_strCurrentTime = DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString();
      m_bIsNoSignal = false;
      m_strStas = "";
      m_strUtilisation = "";
    }

    public static int DeepCopy(ArrayList aoSrcBssidInfos, ref ArrayList aoDstBssidInfos)
    {
      int iNumNets = 0;

      // The destination is emptied first. Passing the same list as source and destination leaves
      // it empty and returns 0.
      aoDstBssidInfos.Clear();

      foreach (BssidInfo oSrcBssidInfo in aoSrcBssidInfos)
      {
        // Each copy is a new object, so later edits to a copied entry leave the source untouched.
        BssidInfo oDstBssidInfo = new BssidInfo();
        // Fields are assigned directly, so the Signal_dBm setter does not run and RssiPercent is
        // copied as stored.
        oDstBssidInfo.m_iIndex = oSrcBssidInfo.m_iIndex;
        oDstBssidInfo.m_strSupportedRates = oSrcBssidInfo.m_strSupportedRates;
        oDstBssidInfo.m_strSsid = oSrcBssidInfo.m_strSsid;
        oDstBssidInfo.m_strBssid = oSrcBssidInfo.m_strBssid;
        oDstBssidInfo.m_strSignal_dBm = oSrcBssidInfo.m_strSignal_dBm;
        oDstBssidInfo.m_strRssiPercent = oSrcBssidInfo.m_strRssiPercent;
        oDstBssidInfo.m_strRssiSnapshotPercent = oSrcBssidInfo.m_strRssiSnapshotPercent;
        oDstBssidInfo.m_strRssiDifferentialPercent = oSrcBssidInfo.m_strRssiDifferentialPercent;
        oDstBssidInfo.m_strFriendlyQuality = oSrcBssidInfo.m_strFriendlyQuality;
        oDstBssidInfo.m_strPercentQuality = oSrcBssidInfo.m_strPercentQuality;
        oDstBssidInfo.m_strInfrastructureMode = oSrcBssidInfo.m_strInfrastructureMode;
        oDstBssidInfo.m_strAuthenticationMode = oSrcBssidInfo.m_strAuthenticationMode;
        oDstBssidInfo.m_strEncryptionStatus = oSrcBssidInfo.m_strEncryptionStatus;
        oDstBssidInfo.m_strNetworkType = oSrcBssidInfo.m_strNetworkType;
        oDstBssidInfo.m_strBeaconPeriod = oSrcBssidInfo.m_strBeaconPeriod;
        oDstBssidInfo.m_strChannel = oSrcBssidInfo.m_strChannel;
        oDstBssidInfo.m_strFrequency = oSrcBssidInfo.m_strFrequency;
        oDstBssidInfo.m_strIsActive = oSrcBssidInfo.m_strIsActive;
        oDstBssidInfo.m_strIsChecked = oSrcBssidInfo.m_strIsChecked;
        oDstBssidInfo.m_strIsSelected = oSrcBssidInfo.m_strIsSelected;
        oDstBssidInfo.m_Color = oSrcBssidInfo.m_Color;
        oDstBssidInfo.m_dOleDateTime = oSrcBssidInfo.m_dOleDateTime;
        oDstBssidInfo.m_strCurrentTime = oSrcBssidInfo.m_strCurrentTime;
        oDstBssidInfo.m_bIsNoSignal = oSrcBssidInfo.m_bIsNoSignal;
        oDstBssidInfo.m_strStas = oSrcBssidInfo.m_strStas;
        oDstBssidInfo.m_strUtilisation = oSrcBssidInfo.m_strUtilisation;

        aoDstBssidInfos.Add(oDstBssidInfo);
        iNumNets++;
      }

      // Equals the number of source entries.
      return iNumNets;
    }

    /// <summary>
    /// NDIS 사용설정일 경우 Native WiFi 용의 함수 호출을 하지 못하게 막는 설정
    /// </summary>
    public static bool UseNdisMode
    {
      get
      {
        return m_bUseNdisMode;
      }

      set
      {
        m_bUseNdisMode = value;
        // Writing either mode flag always sets the other to its opposite, so the two are never
        // both true or both false.
        m_bUseNativeWlanApiMode = m_bUseNdisMode ? false : true;
      }
    }

    /// <summary>
    /// NDIS 미사용설정일 경우 Native WiFi 용의 함수 호출이 시도되는 설정
    /// </summary>
    public static bool UseNativeWlanApiMode
    {
      get
      {
        return m_bUseNativeWlanApiMode;
      }

      set
      {
        m_bUseNativeWlanApiMode = value;
        // Mirror of UseNdisMode: turning native mode on turns NDIS mode off, and the reverse.
        m_bUseNdisMode = m_bUseNativeWlanApiMode ? false : true;
      }
    }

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
    /// 802.11 어댑터 감지 여부 얻기/설정하기
    /// </summary>
    public static bool IsDetect80211Adapter
    {
      get
      {
        return m_bIsDetect80211Adapter;
      }
      set
      {
        m_bIsDetect80211Adapter = value;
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
    /// SSID 네트워크의 품질 값 (Excellent, Very Good, Good, Low, Very Low, Poor) 을 표시
    /// </summary>
    public string FriendlyQuality
    {
      get
      {
        return m_strFriendlyQuality;
      }

      set
      {
        m_strFriendlyQuality = value;
      }
    }

    /// <summary>
    /// SSID 네트워크의 품질 값 %로 표시
    /// </summary>
    public string PercentQuality
    {
      get
      {
        return m_strPercentQuality;
      }

      set
      {
        m_strPercentQuality = value;
      }
    }

    /// <summary>
    /// SSID 네트워크의 Mode (Infrastructure, Ad-Hoc) 를 표시
    /// </summary>
    public string InfrastructureMode
    {
      get
      {
        return m_strInfrastructureMode;
      }

      set
      {
        m_strInfrastructureMode = value;
      }
    }

    /// <summary>
    /// BSSID 네트웍 인증 모드를 표시
    /// </summary>
    public string AuthenticationMode
    {
      get
      {
        return m_strAuthenticationMode;
      }

      set
      {
        m_strAuthenticationMode = value;
      }
    }

    /// <summary>
    /// SSID가 속한 네트웍 암호화 정책을 표시
    /// </summary>
    public string EncryptionStatus
    {
      get
      {
        return m_strEncryptionStatus;
      }

      set
      {
        m_strEncryptionStatus = value;
      }
    }

    /// <summary>
    /// 802.11a/b/g
    /// </summary>
    public string NetworkType
    {
      get
      {
        return m_strNetworkType;
      }

      set
      {
        m_strNetworkType = value;
      }
    }

    /// <summary>
    /// beacon 패킷 주기 (단위: msec)
    /// </summary>
    public string BeaconPeriod
    {
      get
      {
        return m_strBeaconPeriod;
      }

      set
      {
        m_strBeaconPeriod = value;
      }
    }

    /// <summary>
    /// Wi-Fi Channel (1~13 채널)
    /// </summary>
    public string Channel
    {
      get
      {
        return m_strChannel;
      }

      set
      {
        m_strChannel = value;
      }
    }

    /// <summary>
    /// 2.4GHz, 5GHz Frequency
    /// </summary>
    public string Frequency
    {
      get
      {
        return m_strFrequency;
      }

      set
      {
        m_strFrequency = value;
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
    /// Stations Count
    /// </summary>
    public string Stas { get => m_strStas; set => m_strStas = value; }

    /// <summary>
    /// 자원 사용율
    /// </summary>
    public string Utilisation { get => m_strUtilisation; set => m_strUtilisation = value; }

    private int m_iIndex;
    private double m_dOleDateTime;
    private string m_strCurrentTime;
    private bool m_bIsNoSignal;
    private string m_strSupportedRates = "";
    private string m_strSsid = ""; // SSID NAME
    private string m_strBssid = ""; // BSSID MAC ADDRESS 
    private string m_strSignal_dBm = ""; //Power Signal Value -20 ~ -80 값을 가지며 -20에 가까울수록 Signal Power이 크다. "가장 강하다"
    private string m_strRssiPercent = ""; // "현재 신호세기" %비율로 표시한 신호 세기 값을 표시함
    private string m_strRssiSnapshotPercent = ""; // "스냅샷 신호세기" 스냅샷을 한 신호세기값을 %비율로 표시함
    private string m_strRssiDifferentialPercent = ""; // "현재 신호세기 - 스냅샷 신호세기" 현재 신호세기에서 스냅샷 신호세기를 뺀 값을 %비율로 표시함
    private string m_strFriendlyQuality = ""; // 신호의 품질을 (Excellent, Very Good, Good, Low, Very Low, Poor ) 으로 표시함
    private string m_strPercentQuality = ""; // 신호의 품질을 %로 표시함
    private string m_strInfrastructureMode = ""; // BSSID가 속한 Network Mode (Infrastructure, Ad-Hoc) 를 표시함
    private string m_strAuthenticationMode = ""; // BSSID 네트웍 인증 모드를 표시함
    private string m_strEncryptionStatus = ""; // BSSID가 속한 네트웍 암호화 정책을 표시함
    private string m_strNetworkType = ""; // 802.11a/b/g
    private string m_strBeaconPeriod = ""; // Beacon 패킷 주기 (단위: msec)
    private string m_strChannel = ""; // Wi-Fi Channel (1~13 채널)
    private string m_strFrequency = ""; // 2.4GHz, 5GHz Frequency
    private Color m_Color = Color.FromArgb(255, 0, 0); // BSSID 네트워크를 구분하는 색상값
    private string m_strStas = ""; // BSSID 연결수 표시
    private string m_strUtilisation = ""; // 자원 사용율
    private string m_strIsActive = "";
    private string m_strIsChecked = "";
    private string m_strIsSelected = "";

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

    public string SupportedRates
    {
      get
      {
        return m_strSupportedRates;
      }

      set
      {
        m_strSupportedRates = value;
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
        // Setting the dBm value always rewrites RssiPercent. Set Signal_dBm before any explicit
        // RssiPercent that should survive.
        m_strSignal_dBm = value;
        // A null value throws here. An empty one is stored as "-100", which gives RssiPercent "2".
        if (m_strSignal_dBm.Length < 1)
        {
          m_strSignal_dBm = "-100";
        }
        // A non-numeric string throws FormatException after the field has already been replaced,
        // so RssiPercent keeps its old value.
        int iRssiPercent = Convert_dBm_To_Percent(Convert.ToInt32(m_strSignal_dBm.ToString()));
        m_strRssiPercent = iRssiPercent.ToString();
      }
    }

    public string Signal_milliWatts
    {
      get
      {
        if (m_strSignal_dBm.Length < 1)
        {
          return "0.0";
        }
        // Formula: mw = 10 ^ (dBm / 10)
        int iRssi_dBm = int.Parse(m_strSignal_dBm.ToString());
        // mW = 10^(dBm/10). For example, -30 dBm is 0.001 mW.
        double dRssi_milliwatts = Math.Pow(10.0, (iRssi_dBm / 10.0));
        // The value is scaled by one million before formatting, so -30 dBm shows as "1000" and
        // -100 dBm as ".0001". The # pattern drops the leading zero.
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
        // Unscaled milliwatts, e.g. -50 dBm gives 0.00001. A non-numeric reading throws from
        // int.Parse.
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
      // Quality is clamped to 0..100, so the result stays within -100..-50 dBm.
      if (iLinkQuality > 100)
      {
        iLinkQuality = 100;
      }
      else if (iLinkQuality < 0)
      {
        iLinkQuality = 0;
      }
      // The float result is truncated toward zero. Quality 51 gives -74.5, returned as -74.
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
      // -75 dBm gives 50; -50 dBm or stronger gives 100, and -100 dBm or weaker gives 0.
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
        // Readings stronger than -20 dBm count as -20, so all of them show 100%.
        iSignal_dBm = max_signal;
      }

      // dbm 을 %로 변환하는 공식
      int Percentage = 100 - (80 * (max_signal - iSignal_dBm)) / (65);
      // Integer division truncates. -50 dBm gives 100 - 2400/65 = 64, and -85 dBm gives 100 - 80 =
      // 20.
      if (Percentage > 100)
      {
        Percentage = 100;
      }
      // The result reaches 0 at -102 dBm. Weaker readings would go negative and are held at 0.
      if (Percentage < 0)
      {
        Percentage = 0;
      }
      return Percentage;
    }

    /// <summary>
    /// Convert dBm value to signal quality string
    /// </summary>
    /// <param name="iSignal_dBm"></param>
    /// <returns></returns>
    public static string Convert_dBm_To_SignalQualityString(int iSignal_dBm)
    {

      // Each bound is exclusive. -57 is "Very Good", -71 is "Low", and -90 or weaker is "Poor".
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
    /// Case-insensitive BSSID match. Returns the first match, or -1 when there is none or the list
    /// is empty.
    /// </summary>
    public static int FindBssidIndex(ArrayList aoBssidInfos, BssidInfo bssid)
    {
      for (int i = 0; i < aoBssidInfos.Count; i++)
      {
        if (((BssidInfo)aoBssidInfos[i]).Bssid.ToString().Equals(bssid.Bssid.ToString(), StringComparison.OrdinalIgnoreCase))
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// This match is case-sensitive, unlike FindBssidIndex, so a BSSID differing only in case is
    /// not found here.
    /// </summary>
    public static int FindIndex(ArrayList aoBssidInfos, BssidInfo oBssidInfo)
    {
      BssidInfo oBssidInfoTemp;
      for (int i = 0;
          i < aoBssidInfos.Count;
          i++)
      {
        oBssidInfoTemp = (BssidInfo)(aoBssidInfos[i]);
        if (oBssidInfo.Bssid.ToString().Equals(oBssidInfoTemp.Bssid.ToString()))
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// Case-insensitive match against a plain BSSID string. Returns the first hit, or -1.
    /// </summary>
    public static int FindBssidIndex(ArrayList aoBssidInfos, string strBssid)
    {
      for (int i = 0; i < aoBssidInfos.Count; i++)
      {
        if (((BssidInfo)aoBssidInfos[i]).Bssid.ToString().Equals(strBssid, StringComparison.OrdinalIgnoreCase))
        {
          return i;
        }
      }
      return -1;
    }

    /// <summary>
    /// Reads the flag from the list entry with the same BSSID, not from the passed object. Only
    /// "YES", in any case, counts as checked; an absent BSSID gives false.
    /// </summary>
    public static bool IsCurrentlyChecked(ArrayList aoBssidInfos, BssidInfo bssid)
    {
      int iIndex = 0;
      iIndex = FindBssidIndex(aoBssidInfos, bssid);
      if (-1 == iIndex)
      {
        return false;
      }
      if (((BssidInfo)aoBssidInfos[iIndex]).IsChecked.ToString().Equals("YES", StringComparison.OrdinalIgnoreCase))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Same lookup as IsCurrentlyChecked, reading IsSelected instead.
    /// </summary>
    public static bool IsCurrentlySelected(ArrayList aoBssidInfos, BssidInfo bssid)
    {
      int iIndex = 0;
      iIndex = FindBssidIndex(aoBssidInfos, bssid);
      if (-1 == iIndex)
      {
        return false;
      }
      if (((BssidInfo)aoBssidInfos[iIndex]).IsSelected.ToString().Equals("YES", StringComparison.OrdinalIgnoreCase))
      {
        return true;
      }
      return false;
    }

    public static void AddBssidToColorTable(BssidInfo oBssidInfo)
    {
      Helpers.AddBssidToColorTable(oBssidInfo.Bssid.ToString());
    }

    public static Color GetColorAssociatedWithBssid(BssidInfo oBssidInfo)
    {
      Color rgbBssidColor = Helpers.GetColorAssociatedWithBssid(oBssidInfo.Bssid.ToString());
      return rgbBssidColor;
    }
  }

  // Sort by SSID.
  public class BssidInfoComparer_Ssid : IComparer
  {
    int IComparer.Compare(object a, object b)
    {
      BssidInfo bssid_a = (BssidInfo)a;
      BssidInfo bssid_b = (BssidInfo)b;

      // SSID 기준으로 알파벳 순서로 정렬함

      string str1 = bssid_a.Ssid.ToUpper().ToString();
      string str2 = bssid_b.Ssid.ToUpper().ToString();
      // Both names are upper-cased, then compared with the current culture. Order ignores case but
      // can vary between locales.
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
  //Bssid 기준으로 알파벳 순서로 정렬
  public class BssidInfoComparer_Bssid : IComparer
  {
    int IComparer.Compare(object a, object b)
    {
      BssidInfo bssid_a = (BssidInfo)a;
      BssidInfo bssid_b = (BssidInfo)b;
      // BSSID 기준으로 알파벳 순서로 정렬함

      string str1 = bssid_a.Bssid.ToUpper().ToString();
      string str2 = bssid_b.Bssid.ToUpper().ToString();
      // Same upper-cased, culture-sensitive comparison, applied to BSSID.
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
  //Rssi 기준으로 숫자가 큰쪽으로 정렬함
  public class BssidInfoComparer_Rssi : IComparer
  {
    int IComparer.Compare(object a, object b)
    {
      // RssiPercent must hold a number. The "" an entry starts with throws FormatException.
      BssidInfo bssid_a = (BssidInfo)a;
      BssidInfo bssid_b = (BssidInfo)b;
      // RSSI 기준으로 숫자가 큰쪽으로 정렬함

      int RssiPercent_a = Convert.ToInt32(bssid_a.RssiPercent.ToString());
      int RssiPercent_b = Convert.ToInt32(bssid_b.RssiPercent.ToString());
      // Returns 1 when a is weaker, so Sort puts the highest percent first.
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
  //Channel 기준으로 숫자가 작은쪽으로 정렬함
  public class BssidInfoComparer_Channel : IComparer
  {
    int IComparer.Compare(object a, object b)
    {
      // Channel must parse as a whole number. The "" an entry starts with throws FormatException.
      BssidInfo bssid_a = (BssidInfo)a;
      BssidInfo bssid_b = (BssidInfo)b;
      // Channel 기준으로 숫자가 적은쪽으로 정렬함

      int Channel_a = Convert.ToInt32(bssid_a.Channel.ToString());
      int Channel_b = Convert.ToInt32(bssid_b.Channel.ToString());
      // Ascending order, e.g. channel 1 before 6 before 11.
      if (Channel_a < Channel_b)
      {
        return -1;
      }
      if (Channel_a > Channel_b)
      {
        return 1;
      }
      return 0;
    }
  }
}
