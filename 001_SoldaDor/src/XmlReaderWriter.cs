/*
 * Writes scan profiles and monitored frequency and band lists as ASCII XML files through one
 * shared XmlTextWriter. There are two paths. OpenForWriting starts a document with an open
 * Touchstone_ScanProfile root, WriteListOfScanProfiles or WriteScanProfile_I append to that open
 * writer, and Close ends the root and releases the file. WriteMonitoredFrequencies and
 * WriteMonitoredBands each create, fill and close a separate file themselves. Both paths overwrite
 * m_textWriter and m_strLogFile, so calling a monitored writer between OpenForWriting and Close
 * replaces the open profile writer and leaves it null.
 */
using System;
using System.Xml;

using SoldaDor.Properties;

namespace SoldaDor
{
  /// <summary>
  /// Classe to read and write Xml data
  /// </summary>
  public class XmlReaderWriter
  {
    /// <summary>
    /// Path of the file most recently opened for writing; set by OpenForWriting and by both
    /// monitored writers.
    /// </summary>
    private string m_strLogFile;

    /// <summary>
    /// Null whenever no document is open. WriteScanProfile_I and WriteListOfScanProfiles use it
    /// without a null check, so OpenForWriting must run first.
    /// </summary>
    private XmlTextWriter m_textWriter;
    /// <summary>
    /// Close closes and clears this reader when it is set.
    /// </summary>
    private XmlTextReader m_textReader;

    /// <summary>
    /// constructor
    /// </summary>
    public XmlReaderWriter()
    {

      // Construction opens no file; nothing can be written until OpenForWriting or a monitored
      // writer runs.
      m_strLogFile = "";

      m_textWriter = null;
      m_textReader = null;

    }

    /// <summary>
    /// This function opens the user specified file used to store all
    /// Xml data.
    /// </summary>
    /// <param name="strLogFile">string file into which to store the Xml file</param>
    public void OpenForWriting(string strLogFile)
    {

      m_strLogFile = strLogFile;    //file we want to write to

      // Creating the writer from a path creates the file, or truncates an existing one.
      m_textWriter = new XmlTextWriter(m_strLogFile, System.Text.Encoding.ASCII);

      // Writes the XML declaration. The writer's Formatting is never set, so every line break in
      // the output comes from the explicit WriteRaw calls like the next one.
      m_textWriter.WriteStartDocument();
      m_textWriter.WriteRaw("\r\n");
      // The root is left open so profile elements can be appended to it; Close writes its end tag.
      m_textWriter.WriteStartElement("Touchstone_ScanProfile");

    }

    public void Close()
    {

      // With the profile path, WriteEndElement closes the innermost open element, which is the
      // root once every Blob and list element has been ended.
      if (m_textWriter != null)
      {
        m_textWriter.WriteEndElement();
        m_textWriter.WriteRaw("\r\n");
        // Flush before Close, then null the field so a second Close skips this block.
        m_textWriter.Flush();
        m_textWriter.Close();
        m_textWriter = null;
      }
      if (m_textReader != null)
      {
        m_textReader.Close();
        m_textReader = null;
      }

    }

    /// <summary>
    /// Writes a standalone file; it does not touch a document opened by OpenForWriting except by
    /// replacing the shared writer field.
    /// </summary>
    public void WriteMonitoredFrequencies_I()
    {
      // The file name is built from the "MonitoredFrequencies" key and the master XML filename
      // held in XmlData.
      m_strLogFile = XmlHelper.GetXmlDataFilename("MonitoredFrequencies", XmlData.m_strXmlMasterFilename);
      m_textWriter = new XmlTextWriter(m_strLogFile, System.Text.Encoding.ASCII);

      m_textWriter.WriteStartDocument();
      m_textWriter.WriteRaw("\r\n");
      m_textWriter.WriteStartElement("Blob");

      m_textWriter.WriteRaw("\r\n");
      // Walks a fixed 160 slots, so the global array must hold at least 160 entries or indexing
      // throws.
      for (int i = 0; i < 160; i++)
      {
        string strFreq = "";
        // Slots at or below 500000 count as empty and produce no element. For example, an enabled
        // slot with Frequency 470000000 and FriendlyName "Ch A" is written as "1,470000000,Ch A".
        if (CalvaTro.DataGlobals.MonitoredFrequencies[i].Frequency > 500000) //skip if 0 frequency
        {
          // The leading field is the enabled flag, 1 for enabled and 0 for disabled, followed by
          // frequency and name.
          if (CalvaTro.DataGlobals.MonitoredFrequencies[i].IsEnabled)
            strFreq = string.Format("1,{0},{1}",
                                    CalvaTro.DataGlobals.MonitoredFrequencies[i].Frequency,
                                    CalvaTro.DataGlobals.MonitoredFrequencies[i].FriendlyName);
          else
            strFreq = string.Format("0,{0},{1}",
                                    CalvaTro.DataGlobals.MonitoredFrequencies[i].Frequency,
                                    CalvaTro.DataGlobals.MonitoredFrequencies[i].FriendlyName);
          m_textWriter.WriteElementString("monitored_freq", strFreq);

          m_textWriter.WriteRaw("\r\n");
        }
      }
      m_textWriter.WriteEndElement();
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.Flush();
      m_textWriter.Close();
      // Cleared after closing so a later Close does not write to a closed writer.
      m_textWriter = null;
    }

    /// <summary>
    /// Mirrors WriteMonitoredFrequencies_I for bands, writing "flag,start,end,name" lines under the
    /// "MonitoredBands" file name.
    /// </summary>
    public void WriteMonitoredBands_I()
    {
      m_strLogFile = XmlHelper.GetXmlDataFilename("MonitoredBands", XmlData.m_strXmlMasterFilename);
      m_textWriter = new XmlTextWriter(m_strLogFile, System.Text.Encoding.ASCII);

      m_textWriter.WriteStartDocument();
      m_textWriter.WriteRaw("\r\n");
      m_textWriter.WriteStartElement("Blob");

      m_textWriter.WriteRaw("\r\n");
      for (int i = 0; i < 160; i++)
      {
        string strFreq = "";
        // Only StartFrequency is tested; EndFrequency is written as stored. An enabled band from
        // 470000000 to 480000000 named "B1" becomes "1,470000000,480000000,B1".
        if (CalvaTro.DataGlobals.MonitoredBands[i].StartFrequency > 500000) //skip if 0 frequency
        {
          if (CalvaTro.DataGlobals.MonitoredBands[i].IsEnabled)
            strFreq = string.Format("1,{0},{1},{2}",
                                    CalvaTro.DataGlobals.MonitoredBands[i].StartFrequency,
                                    CalvaTro.DataGlobals.MonitoredBands[i].EndFrequency,
                                    CalvaTro.DataGlobals.MonitoredBands[i].FriendlyName);
          else
            strFreq = string.Format("0,{0},{1},{2}",
                                    CalvaTro.DataGlobals.MonitoredBands[i].StartFrequency,
                                    CalvaTro.DataGlobals.MonitoredBands[i].EndFrequency,
                                    CalvaTro.DataGlobals.MonitoredBands[i].FriendlyName);
          m_textWriter.WriteElementString("monitored_band", strFreq);

          m_textWriter.WriteRaw("\r\n");
        }
      }
      m_textWriter.WriteEndElement();
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.Flush();
      m_textWriter.Close();
      m_textWriter = null;
    }

    /// <summary>
    /// Function to write as many configurations as needed
    /// </summary>
    /// <param name="oScanProfile"></param>
    public void WriteScanProfile_I(ScanProfile oScanProfile)
    {
      // Each profile is one Blob child of the currently open element, so the writer must already
      // be open. Values are written with ToString, so a reader must parse the same text forms
      // back.
      m_textWriter.WriteStartElement("Blob");
      m_textWriter.WriteRaw("\r\n");
      // The description element is omitted when Description is null, so readers must treat it as
      // optional.
      if (oScanProfile.Description != null)
      {
        m_textWriter.WriteElementString("description", oScanProfile.Description.ToString());
        m_textWriter.WriteRaw("\r\n");
      }


      m_textWriter.WriteElementString("start_frequency", oScanProfile.StartFrequency.ToString());
      m_textWriter.WriteRaw("\r\n");


      m_textWriter.WriteElementString("end_frequency", oScanProfile.EndFrequency.ToString());
      m_textWriter.WriteRaw("\r\n");


      m_textWriter.WriteElementString("roi_start_frequency", oScanProfile.RoiStartFrequency.ToString());
      m_textWriter.WriteRaw("\r\n");


      m_textWriter.WriteElementString("roi_end_frequency", oScanProfile.RoiEndFrequency.ToString());
      m_textWriter.WriteRaw("\r\n");


      m_textWriter.WriteElementString("enable_full_scans", oScanProfile.EnableFullScans.ToString());
      m_textWriter.WriteRaw("\r\n");


      m_textWriter.WriteElementString("enable_roi_scans", oScanProfile.EnableRoiScans.ToString());
      m_textWriter.WriteRaw("\r\n");


      m_textWriter.WriteElementString("lower_scaling_setting", oScanProfile.LowerScaleSetting.ToString());
      m_textWriter.WriteRaw("\r\n");


      m_textWriter.WriteElementString("upper_scaling_setting", oScanProfile.UpperScaleSetting.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("manual_scaling_setting", oScanProfile.ManualScaleSetting.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("heatmap_scaling_setting", oScanProfile.HeatmapScaleSetting.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("whitespace_threshold_setting", oScanProfile.WhiteSpaceThresholdSetting.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("scans_to_average", oScanProfile.ScansToAverageSetting.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("apply_baseline_filter", oScanProfile.ApplyBaselineFilter.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("fast_scan_only", oScanProfile.FastScanOnly.ToString());
      m_textWriter.WriteRaw("\r\n");


      m_textWriter.WriteElementString("enable_preamp", oScanProfile.EnablePreamp.ToString());
      m_textWriter.WriteRaw("\r\n");


      m_textWriter.WriteElementString("use_auto_scaling", oScanProfile.UseAutoScaling.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("hide_maxima_and_shadow_traces_by_default", oScanProfile.HideMaximaAndDeltaTracesByDefault.ToString());
      m_textWriter.WriteRaw("\r\n");

      // Element names differ from field names here: resolution_bandwidth carries m_strStepSizeHZ,
      // while step-size further down carries m_strStepSize. A reader must match these exact
      // element names.
      m_textWriter.WriteElementString("resolution_bandwidth", oScanProfile.m_strStepSizeHZ);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("signal_hound_fft", oScanProfile.m_strSignalHoundFFT);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("signal_hound_attenuation", oScanProfile.m_strSignalHoundAttenuator);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("signal_hound_sensitivity", oScanProfile.m_strSignalHoundSensitivity);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("default_frequency_set", oScanProfile.m_strDefaultFrequencySet);
      m_textWriter.WriteRaw("\r\n");

      // From here most names use hyphens instead of underscores; a reader must use the exact
      // spelling.
      m_textWriter.WriteElementString("signal-bandwidth", oScanProfile.m_strSignalBandwidth);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("step-size", oScanProfile.m_strStepSize);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("test-2tx3rd", oScanProfile.m_strTest2Tx3rds);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("nearhit-2tx3rd", oScanProfile.m_strNearHit2Tx3rds);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("test-3tx3rd", oScanProfile.m_strTest3Tx3rds);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("nearhit-3tx3rd", oScanProfile.m_strNearHit3Tx3rds);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("test-2tx5th", oScanProfile.m_strTest2Tx5ths);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("nearhit-2tx5th", oScanProfile.m_strNearHit2Tx5ths);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("ignore-3tx", oScanProfile.m_strIgnore3Tx3rds);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("ignore-3tx-separation", oScanProfile.m_strIgnore3Tx3rdsSeparation);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("ignore-all", oScanProfile.m_strIgnoreAll);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("ignore-all-separation", oScanProfile.m_strIgnoreAllSeparation);
      m_textWriter.WriteRaw("\r\n");

      // Each lockout range becomes one lockoutmhz element. "#.###" keeps at most three decimals
      // and drops trailing zeros, and its "." is the current culture's separator. For example,
      // 470.5 and 471.25 give "470.5,471.25", and 0.5 gives ".5" with no leading zero.
      foreach (CalvaTro.LockoutRange oRange in oScanProfile.m_arrLockoutRanges)
      {
        string strRange = string.Format("{0:#.###},{1:#.###}", oRange.StartFreqMHz, oRange.EndFreqMHz);
        m_textWriter.WriteElementString("lockoutmhz", strRange);
        m_textWriter.WriteRaw("\r\n");
      }

      // The count is written as stored, but all six channel bands below are written regardless.
      // m_aChannelBands therefore needs at least six entries, each with a non-null Label because
      // ToString is called on it.
      m_textWriter.WriteElementString("count-channel-bands", oScanProfile.m_strCountChannelBands);
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("startfreq-channel-band-1", oScanProfile.m_aChannelBands[0].StartFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("endfreq-channel-band-1", oScanProfile.m_aChannelBands[0].EndFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("label-channel-band-1", oScanProfile.m_aChannelBands[0].Label.ToString());
      m_textWriter.WriteRaw("\r\n");

      //Band 2
      m_textWriter.WriteElementString("startfreq-channel-band-2", oScanProfile.m_aChannelBands[1].StartFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("endfreq-channel-band-2", oScanProfile.m_aChannelBands[1].EndFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("label-channel-band-2", oScanProfile.m_aChannelBands[1].Label.ToString());
      m_textWriter.WriteRaw("\r\n");
      //Band 2

      //Band 3
      m_textWriter.WriteElementString("startfreq-channel-band-3", oScanProfile.m_aChannelBands[2].StartFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("endfreq-channel-band-3", oScanProfile.m_aChannelBands[2].EndFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("label-channel-band-3", oScanProfile.m_aChannelBands[2].Label.ToString());
      m_textWriter.WriteRaw("\r\n");
      //Band 3

      //Band 4
      m_textWriter.WriteElementString("startfreq-channel-band-4", oScanProfile.m_aChannelBands[3].StartFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("endfreq-channel-band-4", oScanProfile.m_aChannelBands[3].EndFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("label-channel-band-4", oScanProfile.m_aChannelBands[3].Label.ToString());
      m_textWriter.WriteRaw("\r\n");
      //Band 4

      //Band 5
      m_textWriter.WriteElementString("startfreq-channel-band-5", oScanProfile.m_aChannelBands[4].StartFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("endfreq-channel-band-5", oScanProfile.m_aChannelBands[4].EndFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("label-channel-band-5", oScanProfile.m_aChannelBands[4].Label.ToString());
      m_textWriter.WriteRaw("\r\n");
      //Band 5

      //Band 6
      m_textWriter.WriteElementString("startfreq-channel-band-6", oScanProfile.m_aChannelBands[5].StartFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("endfreq-channel-band-6", oScanProfile.m_aChannelBands[5].EndFreqHz.ToString());
      m_textWriter.WriteRaw("\r\n");

      m_textWriter.WriteElementString("label-channel-band-6", oScanProfile.m_aChannelBands[5].Label.ToString());
      m_textWriter.WriteRaw("\r\n");
      //Band 6

      m_textWriter.WriteElementString("alert_threshold_monitored_frequencies", oScanProfile.AlertThresholdForMonitoredFrequencies_Raw.ToString());
      m_textWriter.WriteRaw("\r\n");

      // The same 160-slot loop as WriteMonitoredFrequencies_I, reading the global array rather
      // than the profile, so every Blob in a list gets identical monitored_freq entries.
      for (int i = 0; i < 160; i++)
      {
        string strFreq = "";
        if (CalvaTro.DataGlobals.MonitoredFrequencies[i].Frequency > 500000) //skip if 0 frequency
        {
          if (CalvaTro.DataGlobals.MonitoredFrequencies[i].IsEnabled)
            strFreq = string.Format("1,{0},{1}",
                                    CalvaTro.DataGlobals.MonitoredFrequencies[i].Frequency,
                                    CalvaTro.DataGlobals.MonitoredFrequencies[i].FriendlyName);
          else
            strFreq = string.Format("0,{0},{1}",
                                    CalvaTro.DataGlobals.MonitoredFrequencies[i].Frequency,
                                    CalvaTro.DataGlobals.MonitoredFrequencies[i].FriendlyName);
          m_textWriter.WriteElementString("monitored_freq", strFreq);

          m_textWriter.WriteRaw("\r\n");
        }
      }



      // Bands follow the same pattern, with their threshold first and then the global band
      // entries.
      m_textWriter.WriteElementString("alert_threshold_monitored_bands", oScanProfile.AlertThresholdForMonitoredBands_Raw.ToString());
      m_textWriter.WriteRaw("\r\n");

      for (int i = 0; i < 160; i++)
      {
        string strFreq = "";
        if (CalvaTro.DataGlobals.MonitoredBands[i].StartFrequency > 500000) //skip if 0 frequency
        {
          if (CalvaTro.DataGlobals.MonitoredBands[i].IsEnabled)
            strFreq = string.Format("1,{0},{1},{2}",
                                    CalvaTro.DataGlobals.MonitoredBands[i].StartFrequency,
                                    CalvaTro.DataGlobals.MonitoredBands[i].EndFrequency,
                                    CalvaTro.DataGlobals.MonitoredBands[i].FriendlyName);
          else
            strFreq = string.Format("0,{0},{1},{2}",
                                    CalvaTro.DataGlobals.MonitoredBands[i].StartFrequency,
                                    CalvaTro.DataGlobals.MonitoredBands[i].EndFrequency,
                                    CalvaTro.DataGlobals.MonitoredBands[i].FriendlyName);
          m_textWriter.WriteElementString("monitored_band", strFreq);

          m_textWriter.WriteRaw("\r\n");
        }
      }


      // Closes this profile's Blob and leaves the enclosing element open for the next profile.
      m_textWriter.WriteEndElement();
      m_textWriter.WriteRaw("\r\n");
    }

    /// <summary>
    /// Wraps the profiles in a ScanProfilesList element inside the open root. Each list item must
    /// be a ScanProfile, or the foreach cast throws InvalidCastException.
    /// </summary>
    public void WriteListOfScanProfiles(System.Collections.ArrayList aoListOfScanProfiles)
    {
      m_textWriter.WriteRaw("\r\n");
      m_textWriter.WriteStartElement("ScanProfilesList");
      // DateTime.Now is read separately for each attribute and each component, so the two
      // timestamps can disagree slightly. ToOADate gives a double whose fractional part is the
      // time of day.
      m_textWriter.WriteAttributeString("OleDateTime", DateTime.Now.ToOADate().ToString());
      // Components are not zero-padded, so 9 hours, 5 minutes and 3 seconds is written as "9:5:3".
      m_textWriter.WriteAttributeString("CurrentTime", DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString());
      m_textWriter.WriteRaw("\r\n");

      foreach (ScanProfile oScanProfile in aoListOfScanProfiles)
      {
        WriteScanProfile_I(oScanProfile);
      }
      // Ends ScanProfilesList only; the root stays open until Close.
      m_textWriter.WriteEndElement();
      m_textWriter.WriteRaw("\r\n");
    }

    /// <summary>
    /// Public entry point that delegates to WriteMonitoredFrequencies_I, which opens and closes its
    /// own file.
    /// </summary>
    public void WriteMonitoredFrequencies()
    {
      WriteMonitoredFrequencies_I();
    }

    /// <summary>
    /// Public entry point that delegates to WriteMonitoredBands_I, which likewise opens and closes
    /// its own file.
    /// </summary>
    public void WriteMonitoredBands()
    {
      WriteMonitoredBands_I();
    }

  }
}
