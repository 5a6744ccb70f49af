/*
 * Reads settings out of XML files and holds scan-profile settings for several application
 * variants. BaseXmlParser makes one forward-only pass with XmlTextReader. It returns either the
 * first text inside a named element, or an attribute of an element found after a zone element
 * whose "name" attribute matches. ScanProfile stores every setting as text, fills defaults chosen
 * by DataGlobals.ThisApp, and exposes typed properties that parse that text on each read.
 * ConvertMaster turns each MasterElem into a ScanProfile and advances the splash progress bar for
 * each one. XmlHelper builds file paths beside the executable: first the master file, then a data
 * file whose name is read from the master file through GetElementValue.
 */
using CalvaTro;  //Pick up WhichAppIsRunning
using CalvaTro.Charts;
using System;
using System.Xml;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;

namespace SoldaDor
{
   class BaseXmlParser
   {
      /// <summary>
      /// Returns true when strSubString occurs anywhere in strPrimaryString, tested by IndexOf from
      /// position 0 with the current culture's comparison. An empty substring is found at index 0,
      /// so it gives true.
      /// </summary>
      static public bool StringContains( string strPrimaryString, string strSubString )
      {
         bool bResult = false;
         if (-1 != strPrimaryString.IndexOf(strSubString, 0))
            bResult = true;
         return bResult;
      }

      //Return true if the element's attribute matches the input string, that is 
      //whether this is the right element
      static public bool IsThisOurElement(XmlTextReader xmlReader, string strAttributeToMatch, string strAttribValue)
      {
         // Both the attribute name and its value are compared without regard to case. For example,
         // NAME="Zone1" matches the arguments "name" and "zone1".
         if (!xmlReader.HasAttributes)
            return false;
         for (int i = 0; i < xmlReader.AttributeCount; i++)
         {
            // Moving onto an attribute leaves the reader positioned there after this method
            // returns. Callers must call MoveToElement before they read the element's own Name
            // again.
            xmlReader.MoveToAttribute(i);
            if (xmlReader.Name.Equals(strAttributeToMatch, StringComparison.OrdinalIgnoreCase))
               if (xmlReader.Value.Equals(strAttribValue, StringComparison.OrdinalIgnoreCase))
                  return true;
         }

         return false;
      }

      //Finds the specified attribute, within the element, within the zone
      static public bool GetElementAttribute(string strWhichZone, string strWhichElement, string strWhichAttribute,
                                              ref string strAttribValue, string strXmlPath)
      {
         // Makes one forward pass over the file. The zone element and the target element are
         // recognised in document order, and the requested attribute is read from the first target
         // element met after the zone starts.
         XmlTextReader xmlReader = new XmlTextReader(strXmlPath);
         // With no resolver, the reader does not fetch external DTDs or entities named in the
         // file.
         xmlReader.XmlResolver = null;
         bool bElementStarted = false;
         bool bElementStartedWithInZone = false;

         FileInfo oFile = new FileInfo( strXmlPath );
         // A file shorter than 50 bytes is taken as holding no settings, and the method returns
         // false before any parsing.
         if (oFile.Length < 50)
            return false;

         try
         {
            while (xmlReader.Read())
            {
               switch (xmlReader.NodeType)
               {
                  case XmlNodeType.Element:
                     // Once set, this flag stays true for the rest of the pass; no end tag clears
                     // it. The zone element itself can also be the target when its own name equals
                     // strWhichElement.
                     if (IsThisOurElement(xmlReader, "name", strWhichZone))
                        bElementStarted = true;

                     // IsThisOurElement may have left the reader on an attribute. Without this
                     // move, Name below would be that attribute's name rather than the element's
                     // name.
                     xmlReader.MoveToElement();
                     if (bElementStarted)
                        if (xmlReader.Name.Equals(strWhichElement, StringComparison.OrdinalIgnoreCase))
                           bElementStartedWithInZone = true;

                     // The attributes of the target element are scanned in order, and the first
                     // name that matches without regard to case supplies strAttribValue. An empty
                     // element such as <X/> produces no EndElement node, so the flag stays set and
                     // the next element's attributes are searched as well.
                     if (bElementStartedWithInZone)
                     {
                        if (xmlReader.HasAttributes)
                        {
                           for (int i = 0; i < xmlReader.AttributeCount; i++)
                           {
                              xmlReader.MoveToAttribute(i);
                              if (xmlReader.Name.Equals(strWhichAttribute, StringComparison.OrdinalIgnoreCase))
                              {
                                 strAttribValue = xmlReader.Value;
                                 return true;
                              }
                           }
                        }
                     }
                     break;
                  case XmlNodeType.EndElement:
                     // The element's closing tag means it had no such attribute, so the search
                     // ends with false, as it does at any other closing tag met first.
                     if (bElementStartedWithInZone)
                        return false;
                     break;
                  case XmlNodeType.Text:
                     break;
               }

            }   //while
         }
         catch (Exception xcptn)
         {
            DataGlobals.DbgView_PrintFileAndLineNumber("");
            DataGlobals.DbgView_Exception( xcptn.Message.ToString() );
         }
         finally
         {
            // The finally block also runs on the early returns inside the loop, so the reader is
            // closed on each of those exits.
            if (xmlReader != null)
               xmlReader.Close();
         }

         return false;
      }

      /// <summary>
      /// This is an instance method, so callers create a BaseXmlParser to use it. It returns the
      /// first Text node that appears while inside an element with the given name, compared without
      /// regard to case. For example, with strWhichElement "Defects", the markup
      /// &lt;Files&gt;&lt;Defects&gt;a.xml&lt;/Defects&gt;&lt;/Files&gt; yields "a.xml".
      /// </summary>
      public bool GetElementValue(string strWhichElement, ref string strElementValue,
                                  string strXmlPath)
      {
         XmlTextReader xmlReader = new XmlTextReader(strXmlPath);
         xmlReader.XmlResolver = null;
         bool bElementFound = false;

         try
         {
            while (xmlReader.Read())
            {
               switch (xmlReader.NodeType)
               {
                  case XmlNodeType.Element:
                     // Text in a child element of the matched element also counts, because the
                     // flag stays set until the matching end tag is reached.
                     if (xmlReader.Name.Equals(strWhichElement, StringComparison.OrdinalIgnoreCase))
                        bElementFound = true;
                     break;
                  case XmlNodeType.EndElement:
                     if (bElementFound)
                     {
                        // Only the end tag with the same name clears the flag. An element without
                        // text therefore lets the search go on to later elements of that name.
                        if (xmlReader.Name.Equals(strWhichElement, StringComparison.OrdinalIgnoreCase))
                           bElementFound = false;
                     }
                     break;
                  case XmlNodeType.Text:
                     // Whitespace between tags is reported as a Whitespace node type rather than
                     // Text, so it is never returned as a value.
                     if (bElementFound)
                     {
                        strElementValue = xmlReader.Value.ToString();
                        return true;
                     }
                     break;
               }

            }   //while
         }
         catch (Exception xcptn)
         {
            DataGlobals.DbgView_PrintFileAndLineNumber("");
            DataGlobals.DbgView_Exception( xcptn.Message.ToString() );
         }
         finally
         {
            if( xmlReader != null )
               xmlReader.Close();
         }

         // On failure strElementValue is left untouched, and the caller's initial value remains.
         return false;
      }
   }

   /// <summary>
   /// Holds three text fields for one entry. The constructor sets each of them to an empty string,
   /// so none of them is null after construction.
   /// </summary>
   public class Defect
   {
      public string m_strSectionID;
      public string m_strDescription;
      public string m_strDefault;

      public Defect()
      {
         m_strSectionID = "";
         m_strDescription = "";
         m_strDefault = "";
      }
   }
   /// <summary>
   /// Every setting is kept as the raw text that is loaded or saved. The typed properties below
   /// convert that text on each get and write it back on each set, so text that cannot be parsed
   /// throws when it is read, not when it is loaded.
   /// </summary>
   public class ScanProfile
   {
      //Class to handle all Scan profiles stuff
      public string m_strDescription;
      /// <summary>
      /// These frequency fields are parsed as Int64 by StartFrequency, EndFrequency and the ROI
      /// properties.
      /// </summary>
      public string m_strStartFrequency;
      public string m_strEndFrequency;
      public string m_strRoiStartFrequency;
      public string m_strRoiEndFrequency;
      public string m_strEnableFullScans;
      public string m_strEnableRoiScans;
      public string m_strSliderManualScaling;
      public string m_strSliderLower;
      public string m_strSliderUpper;
      public string m_strSliderHeatmap;
      public string m_strSliderWhiteSpaceThreshold;
      public string m_strHideMaximaAndDeltaTracesByDefault;

      //Meaningful for NF and IN
      public string m_strStepSizeHZ;
      public string m_strDefaultFrequencySet;
      public string m_strSliderScansToAverage;
      public string m_strApplyBaselineFilter;
      public string m_strFastScanOnly;
      public string m_strEnablePreamp;
      public string m_strUseAutoScaling;
      public string m_strSmoothing;
      public string m_strSubscanSizeMHz;
      public string m_strSignalBandwidth;
      public string m_strStepSize;
      public string m_strTest2Tx3rds;
      public string m_strNearHit2Tx3rds;
      public string m_strTest3Tx3rds;
      public string m_strNearHit3Tx3rds;
      public string m_strTest2Tx5ths;
      public string m_strNearHit2Tx5ths;
      public string m_strIgnore3Tx3rds;
      public string m_strIgnore3Tx3rdsSeparation;
      public string m_strIgnoreAll;
      public string m_strIgnoreAllSeparation;

      //Signal Hound specific
      public string m_strSignalHoundFFT;
      public string m_strSignalHoundAttenuator;
      public string m_strSignalHoundSensitivity;

      //Lockout Ranges - meaningful for NF and IN
      public ArrayList m_arrLockoutRanges;

      //Ranges - meaningful for NF and IN
      public string m_strCountChannelBands;
      /// <summary>
      /// The array always has six slots in both constructor branches. m_strCountChannelBands
      /// records separately how many of them are in use.
      /// </summary>
      public ChannelBand[] m_aChannelBands;

      //Monitored Devices
      public string m_strAlertThresholdForMonitoredFrequencies_Raw;
      /// <summary>
      /// Each of these arrays is created with 160 rows by the constructor, but ConvertMaster
      /// replaces both arrays with the master's arrays.
      /// </summary>
      public MonitoredFrequency[] m_aoMonitoredFrequencies;
      public string m_strAlertThresholdForMonitoredBands_Raw;
      public MonitoredBand[] m_aoMonitoredBands;

      /// <summary>
      /// Defaults depend on DataGlobals.ThisApp. For any app value that has no case below, the
      /// constructor asserts and returns early, which leaves the per-app fields, the lockout list,
      /// the channel bands and the monitored arrays null.
      /// </summary>
      public ScanProfile()
      {
         m_strDescription = "";
         m_strStartFrequency = DataGlobals.SpectrumTrace_StartFrequency.ToString();
         m_strEndFrequency = DataGlobals.SpectrumTrace_EndFrequency.ToString();
         m_strRoiStartFrequency = DataGlobals.SpectrumTrace_RoiStartFrequency.ToString();
         m_strRoiEndFrequency = DataGlobals.SpectrumTrace_RoiEndFrequency.ToString();
         m_strEnableFullScans = "true";
         m_strEnableRoiScans = "true";
         m_strSliderLower = "-100";
         // Formatting -30 this way gives the same text, "-30", as the literal used for the lower
         // slider.
         m_strSliderUpper = string.Format("{0}", -30);
         m_strSliderManualScaling = string.Format("{0}", -30);
         m_strSliderHeatmap = "50";
         m_strSliderWhiteSpaceThreshold = "-85";
         m_strSliderScansToAverage = "10";
         m_strHideMaximaAndDeltaTracesByDefault = "false";

         // WifiSurveyor uses a white-space threshold of -80, which replaces the -85 set just
         // above. The switch that follows does not touch this field.
         if (WhichAppIsRunning.WifiSurveyor == DataGlobals.ThisApp)
            m_strSliderWhiteSpaceThreshold = "-80";

         switch (DataGlobals.ThisApp)
         {
            //TS, TSP, WS, RP, & BS
            case WhichAppIsRunning.WhichApp_SweepAnalyzer:
            // For these apps the intermodulation settings are "n/a". Reading their int properties,
            // such as SubscanSize or StepSizeKHz, throws a FormatException, and their bool
            // properties read as false.
            case WhichAppIsRunning.WhichApp_SweepAnalyzerPro:
            case WhichAppIsRunning.WifiSurveyor:
            case WhichAppIsRunning.WhichApp_ProfessionalSweepAnalyzer:
            case WhichAppIsRunning.BlueSleuth:
               m_strStepSizeHZ = "-1";   //But if we are loading from file we will not reset to -1
               m_strDefaultFrequencySet = "n/a";
               m_strSmoothing = "n/a";
               m_strApplyBaselineFilter = "n/a";
               m_strFastScanOnly = "n/a";
               m_strEnablePreamp = "n/a";
               m_strUseAutoScaling = "n/a";
               m_strSubscanSizeMHz = "n/a";
               m_strSignalBandwidth = "n/a";
               m_strStepSize = "n/a";
               m_strTest2Tx3rds = "n/a";
               m_strNearHit2Tx3rds = "n/a";
               m_strTest3Tx3rds = "n/a";
               m_strNearHit3Tx3rds = "n/a";
               m_strTest2Tx5ths = "n/a";
               m_strNearHit2Tx5ths = "n/a";
               m_strIgnore3Tx3rds = "n/a";
               m_strIgnore3Tx3rdsSeparation = "n/a";
               m_strIgnoreAll = "n/a";
               m_strIgnoreAllSeparation = "n/a";

               m_arrLockoutRanges = new ArrayList();
               m_arrLockoutRanges.Clear();

               m_strCountChannelBands = "0";
               // All six slots are filled with fresh ChannelBand objects. Any slot that a shorter
               // master array does not overwrite in ConvertMaster keeps one of these.
               m_aChannelBands = new ChannelBand[6];

               for( int i = 0; i < 6; i++ )
                  m_aChannelBands[i] = new ChannelBand();

               //Signal Hound defaults:
               m_strSignalHoundFFT = "1";
               m_strSignalHoundAttenuator = "10";
               m_strSignalHoundSensitivity = "0";
               break;

            //Intermodulation Analysis
            case WhichAppIsRunning.ClearWaves:
               m_strStepSizeHZ = "50000";    //Need to do this programmatically rather than user input
               // ClearWaves defaults give working numeric values. For example, StepSizeKHz reads
               // 25, SubscanSize reads 100 and NearHit3Tx3rds reads 49.
               m_strDefaultFrequencySet = "auto-generate";
               m_strSmoothing = "true";
               m_strApplyBaselineFilter = "true";
               m_strFastScanOnly = "false";
               m_strEnablePreamp = "true";
               m_strUseAutoScaling = "false";
               m_strSubscanSizeMHz = "100";
               m_strSignalBandwidth = "299";
               m_strStepSize = "25";
               m_strTest2Tx3rds = "yes";
               m_strNearHit2Tx3rds = "99";
               m_strTest3Tx3rds = "yes";
               m_strNearHit3Tx3rds = "49";
               m_strTest2Tx5ths = "yes";
               m_strNearHit2Tx5ths = "89";
               m_strIgnore3Tx3rds = "no";
               m_strIgnore3Tx3rdsSeparation = "40";
               m_strIgnoreAll = "no";
               m_strIgnoreAllSeparation = "100";

               m_arrLockoutRanges = new ArrayList();
               m_arrLockoutRanges.Clear();

               m_strCountChannelBands = "0";
               m_aChannelBands = new ChannelBand[6];

               for (int i = 0; i < 6; i++)
                  m_aChannelBands[i] = new ChannelBand();

               //Signal Hound defaults:
               m_strSignalHoundFFT = "1";
               m_strSignalHoundAttenuator = "10";
               m_strSignalHoundSensitivity = "0";
               break;

            default:
               Trace.Assert(false);
               return;
         }

         //Monitored Frequencies
         m_strAlertThresholdForMonitoredFrequencies_Raw = Helpers.SignalStrength_DbmToRaw_IW1800(frmMonitoredFrequencies.AlertThresholdForMonitoredFrequencies_dBm).ToString();
         // Each of the 160 rows starts disabled, with frequency 0 and no name.
         m_aoMonitoredFrequencies = new MonitoredFrequency[160];
         for (int iRow = 0; iRow < 160; iRow++)
         {
            m_aoMonitoredFrequencies[iRow] = new MonitoredFrequency();
            m_aoMonitoredFrequencies[iRow].IsEnabled = false;
            m_aoMonitoredFrequencies[iRow].Frequency = 0;
            m_aoMonitoredFrequencies[iRow].FriendlyName = "";
         }

         //Monitored Bands
         m_strAlertThresholdForMonitoredBands_Raw = Helpers.SignalStrength_DbmToRaw_IW1800(frmMonitoredBands.AlertThresholdForMonitoredBands_dBm).ToString();
         // Bands get the same 160-row disabled default, with start and end frequency both 0.
         m_aoMonitoredBands = new MonitoredBand[160];
         for (int iRow = 0; iRow < 160; iRow++)
         {
            m_aoMonitoredBands[iRow] = new MonitoredBand();
            m_aoMonitoredBands[iRow].IsEnabled = false;
            m_aoMonitoredBands[iRow].StartFrequency = 0;
            m_aoMonitoredBands[iRow].EndFrequency = 0;
            m_aoMonitoredBands[iRow].FriendlyName = "";
         }

      }

      /// <summary>
      /// Appends one ScanProfile to aoListOfPreconfiguredProfiles for each MasterElem, in list
      /// order. If an app value has no case in either switch, the method asserts and returns, and
      /// the profiles added before that point stay in the list.
      /// </summary>
      static public void ConvertMaster( ArrayList aoListOfMasterElems, ref ArrayList aoListOfPreconfiguredProfiles )
      {
         foreach( MasterElem oMasterElem in aoListOfMasterElems )
         {
            switch (DataGlobals.ThisApp)
            {
               case WhichAppIsRunning.WhichApp_SweepAnalyzer:
                  frmSplash_Touchstone.IncrementProgressBar();
                  break;
               case WhichAppIsRunning.WhichApp_SweepAnalyzerPro:
                  frmSplash_TouchstonePro.IncrementProgressBar();
                  break;
               case WhichAppIsRunning.WifiSurveyor:
                  frmSplash_WifiSurveyor.IncrementProgressBar();
                  break;
               case WhichAppIsRunning.ClearWaves:
                  // ClearWaves uses one of two splash screens, chosen by the RackPro flag, so that
                  // the progress bar shown is the one that advances.
                  if (DataGlobals.IsClearWavesForRackPro)
                     frmSplashRackPRO.IncrementProgressBar();
                  else
                     frmSplash_Clearwaves.IncrementProgressBar();
                  break;
               case WhichAppIsRunning.BlueSleuth:
                  frmSplash_BlueSleuth.IncrementProgressBar();
                  break;
               default:
                  Trace.Assert(false);
                  return;
            }

            // The new profile first receives the app defaults from the constructor. The
            // assignments below then overwrite only the fields that the master entry supplies for
            // this app.
            ScanProfile oThisScanProfile = new ScanProfile();

            oThisScanProfile.m_strDescription = oMasterElem.m_strDescription;
            oThisScanProfile.m_strStartFrequency = oMasterElem.m_strStartFrequency;
            oThisScanProfile.m_strEndFrequency = oMasterElem.m_strEndFrequency;
            oThisScanProfile.m_strRoiStartFrequency = oMasterElem.m_strRoiStartFrequency;
            oThisScanProfile.m_strRoiEndFrequency = oMasterElem.m_strRoiEndFrequency;
            oThisScanProfile.m_strEnableFullScans = oMasterElem.m_strEnableFullScans;
            oThisScanProfile.m_strEnableRoiScans = oMasterElem.m_strEnableRoiScans;
            oThisScanProfile.m_strSliderLower = oMasterElem.m_strLowerScaleSetting;
            oThisScanProfile.m_strSliderUpper = oMasterElem.m_strUpperScaleSetting;
            oThisScanProfile.m_strSliderManualScaling = oMasterElem.m_strManualScaleSetting;
            oThisScanProfile.m_strSliderHeatmap = oMasterElem.m_strHeatmapScaleSetting;
            oThisScanProfile.m_strSliderWhiteSpaceThreshold = oMasterElem.m_strWhiteSpaceThresholdSetting;
            oThisScanProfile.m_strSliderScansToAverage = oMasterElem.m_strScansToAverageSetting;
            oThisScanProfile.m_strHideMaximaAndDeltaTracesByDefault = oMasterElem.m_strHideMaximaAndDeltaTracesByDefault;
            // The step size and default frequency set are copied for every app, so the "-1" set by
            // the constructor is replaced by the master's value.
            oThisScanProfile.m_strStepSizeHZ = oMasterElem.m_strStepSizeHZ;
            oThisScanProfile.m_strDefaultFrequencySet = oMasterElem.m_strDefaultFrequencySet;

            // Only ClearWaves copies the intermodulation, Signal Hound, lockout and channel band
            // fields. The other apps listed keep the constructor defaults for these fields.
            switch (DataGlobals.ThisApp)  //RF Explorer for Windows Applications
            {
               case WhichAppIsRunning.ClearWaves:
                  oThisScanProfile.m_strSmoothing = oMasterElem.m_strSmoothing;
                  oThisScanProfile.m_strApplyBaselineFilter = oMasterElem.m_strApplyBaselineFilter;
                  oThisScanProfile.m_strFastScanOnly = oMasterElem.m_strFastScanOnly;
                  oThisScanProfile.m_strEnablePreamp = oMasterElem.m_strEnablePreamp;
                  oThisScanProfile.m_strUseAutoScaling = oMasterElem.m_strUseAutoScaling;
                  oThisScanProfile.m_strSubscanSizeMHz = oMasterElem.m_strSubscanSizeMHz;
                  oThisScanProfile.m_strSignalBandwidth = oMasterElem.m_strSignalBandwidth;
                  oThisScanProfile.m_strStepSize = oMasterElem.m_strStepSize;
                  oThisScanProfile.m_strTest2Tx3rds = oMasterElem.m_strTest2Tx3rds;
                  oThisScanProfile.m_strNearHit2Tx3rds = oMasterElem.m_strNearHit2Tx3rds;
                  oThisScanProfile.m_strTest3Tx3rds = oMasterElem.m_strTest3Tx3rds;
                  oThisScanProfile.m_strNearHit3Tx3rds = oMasterElem.m_strNearHit3Tx3rds;
                  oThisScanProfile.m_strTest2Tx5ths = oMasterElem.m_strTest2Tx5ths;
                  oThisScanProfile.m_strNearHit2Tx5ths = oMasterElem.m_strNearHit2Tx5ths;
                  oThisScanProfile.m_strIgnore3Tx3rds = oMasterElem.m_strIgnore3Tx3rds;
                  oThisScanProfile.m_strIgnore3Tx3rdsSeparation = oMasterElem.m_strIgnore3Tx3rdsSeparation;
                  oThisScanProfile.m_strIgnoreAll = oMasterElem.m_strIgnoreAll;
                  oThisScanProfile.m_strIgnoreAllSeparation = oMasterElem.m_strIgnoreAllSeparation;
                  oThisScanProfile.m_strSignalHoundFFT = oMasterElem.m_strSignalHoundFFT;
                  oThisScanProfile.m_strSignalHoundAttenuator = oMasterElem.m_strSignalHoundAttenuator;
                  oThisScanProfile.m_strSignalHoundSensitivity = oMasterElem.m_strSignalHoundSensitivity;
                  oThisScanProfile.m_strDefaultFrequencySet = oMasterElem.m_strDefaultFrequencySet;

                  // The profile's list ends up holding the same element objects as the master's
                  // list; the elements themselves are not duplicated.
                  oThisScanProfile.m_arrLockoutRanges.Clear();
                  oThisScanProfile.m_arrLockoutRanges.AddRange(oMasterElem.m_arrLockoutRanges);

                  oThisScanProfile.m_strCountChannelBands = oMasterElem.m_strCountChannelBands; 
                  // Array.CopyTo copies element references into the profile's six-slot array
                  // starting at index 0, and it throws an ArgumentException if the master array is
                  // longer than six. For example, a master array of four leaves slots 4 and 5
                  // holding their defaults.
                  oMasterElem.m_aChannelBands.CopyTo( oThisScanProfile.m_aChannelBands, 0 );
                  break;


               //TS, TSPRO, WS, RP, & BS
               default:
                  // A default label placed before the other cases does not change matching in C#,
                  // because each case label is tested on its own.
                  Trace.Assert(false);
                  return;

               case WhichAppIsRunning.WhichApp_SweepAnalyzer:
               case WhichAppIsRunning.WhichApp_SweepAnalyzerPro:
               case WhichAppIsRunning.WifiSurveyor:
               case WhichAppIsRunning.WhichApp_ProfessionalSweepAnalyzer:
               case WhichAppIsRunning.BlueSleuth:
                  break;
            }

            oThisScanProfile.m_strAlertThresholdForMonitoredFrequencies_Raw = oMasterElem.m_strAlertThresholdForMonitoredFrequencies_Raw;
            // The master's arrays are assigned by reference and not copied. Edits made through the
            // profile or through the master are seen by both, and the 160-row defaults from the
            // constructor are discarded.
            oThisScanProfile.m_aoMonitoredFrequencies = oMasterElem.m_aoMonitoredFrequencies;

            oThisScanProfile.m_strAlertThresholdForMonitoredBands_Raw = oMasterElem.m_strAlertThresholdForMonitoredBands_Raw;
            oThisScanProfile.m_aoMonitoredBands = oMasterElem.m_aoMonitoredBands;

            aoListOfPreconfiguredProfiles.Add(oThisScanProfile);
         }
      }
      public string Description
      {
         get { return m_strDescription; }
         set { m_strDescription = value; }
      }
      /// <summary>
      /// The getter accepts "true" or "1" without regard to case; any other text, including "yes"
      /// and "n/a", reads as false. The setter always writes "true" or "false", so reading "1" and
      /// setting it back stores "true".
      /// </summary>
      public bool EnableFullScans
      {
         get
         {
            if (m_strEnableFullScans.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strEnableFullScans.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strEnableFullScans = "true";
            else
               m_strEnableFullScans = "false";
         }
      }
      /// <summary>
      /// Uses the same parsing as EnableFullScans: "true" or "1" reads as true, anything else as
      /// false.
      /// </summary>
      public bool EnableRoiScans
      {
         get
         {
            if (m_strEnableRoiScans.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strEnableRoiScans.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strEnableRoiScans = "true";
            else
               m_strEnableRoiScans = "false";
         }
      }
      /// <summary>
      /// Uses the same rule of "true" or "1" when read; the setter writes "true" or "false".
      /// </summary>
      public bool HideMaximaAndDeltaTracesByDefault
      {
         get
         {
            if (m_strHideMaximaAndDeltaTracesByDefault.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strHideMaximaAndDeltaTracesByDefault.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strHideMaximaAndDeltaTracesByDefault = "true";
            else
               m_strHideMaximaAndDeltaTracesByDefault = "false";
         }
      }

      /// <summary>
      /// Only "true" or "1" reads as true. For non-ClearWaves profiles the default "n/a" therefore
      /// reads as false.
      /// </summary>
      public bool Smoothing
      {
         get
         {
            if (m_strSmoothing.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strSmoothing.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strSmoothing = "true";
            else
               m_strSmoothing = "false";
         }
      }

      /// <summary>
      /// This getter also accepts "yes", which Smoothing does not. The setter still writes "true"
      /// or "false".
      /// </summary>
      public bool ApplyBaselineFilter
      {
         get
         {
            if (m_strApplyBaselineFilter.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strApplyBaselineFilter.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strApplyBaselineFilter.Equals("yes", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strApplyBaselineFilter = "true";
            else
               m_strApplyBaselineFilter = "false";
         }
      }

      /// <summary>
      /// Accepts "true", "1" or "yes" when read, and writes "true" or "false".
      /// </summary>
      public bool FastScanOnly
      {
         get
         {
            if (m_strFastScanOnly.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strFastScanOnly.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strFastScanOnly.Equals("yes", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strFastScanOnly = "true";
            else
               m_strFastScanOnly = "false";
         }
      }

      /// <summary>
      /// Accepts "true", "1" or "yes" when read, and writes "true" or "false".
      /// </summary>
      public bool EnablePreamp
      {
         get
         {
            if (m_strEnablePreamp.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strEnablePreamp.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strEnablePreamp.Equals("yes", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strEnablePreamp = "true";
            else
               m_strEnablePreamp = "false";
         }
      }

      /// <summary>
      /// Accepts "true", "1" or "yes" when read, and writes "true" or "false".
      /// </summary>
      public bool UseAutoScaling
      {
         get
         {
            if (m_strUseAutoScaling.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strUseAutoScaling.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strUseAutoScaling.Equals("yes", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strUseAutoScaling = "true";
            else
               m_strUseAutoScaling = "false";
         }
      }
      /// <summary>
      /// Convert.ToInt32 returns 0 for a null string and throws a FormatException for non-numeric
      /// text such as "n/a". For example, "100" reads as 100.
      /// </summary>
      public int SubscanSize
      {
         get { return System.Convert.ToInt32(m_strSubscanSizeMHz); }
         set { m_strSubscanSizeMHz = value.ToString(); }
      }
      /// <summary>
      /// Parses the stored bandwidth text; the ClearWaves default "299" reads as 299.
      /// </summary>
      public int SignalBandwidthMHz
      {
         get { return System.Convert.ToInt32(m_strSignalBandwidth); }
         set { m_strSignalBandwidth = value.ToString(); }
      }
      /// <summary>
      /// Parses the stored step text; the ClearWaves default "25" reads as 25.
      /// </summary>
      public int StepSizeKHz
      {
         get { return System.Convert.ToInt32(m_strStepSize); }
         set { m_strStepSize = value.ToString(); }
      }
      /// <summary>
      /// This getter accepts "yes", "true" or "1". Unlike the bool properties above, the setter
      /// writes "yes" or "no", which matches the constructor defaults.
      /// </summary>
      public bool Test2Tx3rds
      {
         get
         {
            if (m_strTest2Tx3rds.Equals("yes", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strTest2Tx3rds.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strTest2Tx3rds.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;
            
            return false;
         }
         set
         {
            if (value == true)
               m_strTest2Tx3rds = "yes";
            else
               m_strTest2Tx3rds = "no";
         }
      }
      /// <summary>
      /// Parses the stored text as an int; the ClearWaves default "99" reads as 99.
      /// </summary>
      public int NearHit2Tx3rds
      {
         get { return System.Convert.ToInt32(m_strNearHit2Tx3rds); }
         set { m_strNearHit2Tx3rds = value.ToString(); }
      }
      /// <summary>
      /// Accepts "yes", "true" or "1" when read, and writes "yes" or "no".
      /// </summary>
      public bool Test3Tx3rds
      {
         get
         {
            if (m_strTest3Tx3rds.Equals("yes", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strTest3Tx3rds.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strTest3Tx3rds.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strTest3Tx3rds = "yes";
            else
               m_strTest3Tx3rds = "no";
         }
      }
      /// <summary>
      /// Parses the stored text as an int; the ClearWaves default "49" reads as 49.
      /// </summary>
      public int NearHit3Tx3rds
      {
         get { return System.Convert.ToInt32(m_strNearHit3Tx3rds); }
         set { m_strNearHit3Tx3rds = value.ToString(); }
      }
      /// <summary>
      /// Accepts "yes", "true" or "1" when read, and writes "yes" or "no".
      /// </summary>
      public bool Test2Tx5ths
      {
         get
         {
            if (m_strTest2Tx5ths.Equals("yes", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strTest2Tx5ths.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strTest2Tx5ths.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strTest2Tx5ths = "yes";
            else
               m_strTest2Tx5ths = "no";
         }
      }
      /// <summary>
      /// Parses the stored text as an int; the ClearWaves default "89" reads as 89.
      /// </summary>
      public int NearHit2Tx5ths
      {
         get { return System.Convert.ToInt32(m_strNearHit2Tx5ths); }
         set { m_strNearHit2Tx5ths = value.ToString(); }
      }
      /// <summary>
      /// Accepts "yes", "true" or "1" when read. The ClearWaves default "no" reads as false.
      /// </summary>
      public bool Ignore3Tx3rds
      {
         get
         {
            if (m_strIgnore3Tx3rds.Equals("yes", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strIgnore3Tx3rds.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strIgnore3Tx3rds.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strIgnore3Tx3rds = "yes";
            else
               m_strIgnore3Tx3rds = "no";
         }
      }
      /// <summary>
      /// Parses the stored text as an int; the ClearWaves default "40" reads as 40.
      /// </summary>
      public int Ignore3Tx3rdsSeparation
      {
         get { return System.Convert.ToInt32(m_strIgnore3Tx3rdsSeparation); }
         set { m_strIgnore3Tx3rdsSeparation = value.ToString(); }
      }
      /// <summary>
      /// Accepts "yes", "true" or "1" when read, and writes "yes" or "no".
      /// </summary>
      public bool IgnoreAll
      {
         get
         {
            if (m_strIgnoreAll.Equals("yes", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strIgnoreAll.Equals("true", StringComparison.OrdinalIgnoreCase))
               return true;
            if (m_strIgnoreAll.Equals("1", StringComparison.OrdinalIgnoreCase))
               return true;

            return false;
         }
         set
         {
            if (value == true)
               m_strIgnoreAll = "yes";
            else
               m_strIgnoreAll = "no";
         }
      }
      /// <summary>
      /// Parses the stored text as an int; the ClearWaves default "100" reads as 100.
      /// </summary>
      public int IgnoreAllSeparation
      {
         get { return System.Convert.ToInt32(m_strIgnoreAllSeparation); }
         set { m_strIgnoreAllSeparation = value.ToString(); }
      }

      /// <summary>
      /// The constructor default "-30" reads as -30. A value loaded from a master entry must be
      /// integer text, or this getter throws.
      /// </summary>
      public int ManualScaleSetting
      {
         get { return System.Convert.ToInt32(m_strSliderManualScaling); }
         set { m_strSliderManualScaling = value.ToString(); }
      }
      /// <summary>
      /// The lower slider default "-100" reads as -100.
      /// </summary>
      public int LowerScaleSetting
      {
         get { return System.Convert.ToInt32(m_strSliderLower); }
         set { m_strSliderLower = value.ToString(); }
      }
      public int UpperScaleSetting
      {
         get { return System.Convert.ToInt32(m_strSliderUpper); }
         set { m_strSliderUpper = value.ToString(); }
      }
      public int HeatmapScaleSetting
      {
         get { return System.Convert.ToInt32(m_strSliderHeatmap); }
         set { m_strSliderHeatmap = value.ToString(); }
      }
      /// <summary>
      /// Reads -85 by default, or -80 for WifiSurveyor, following the constructor.
      /// </summary>
      public int WhiteSpaceThresholdSetting
      {
         get { return System.Convert.ToInt32(m_strSliderWhiteSpaceThreshold); }
         set { m_strSliderWhiteSpaceThreshold = value.ToString(); }
      }
      /// <summary>
      /// The default "10" reads as 10.
      /// </summary>
      public int ScansToAverageSetting
      {
         get { return System.Convert.ToInt32(m_strSliderScansToAverage); }
         set { m_strSliderScansToAverage = value.ToString(); }
      }
      /// <summary>
      /// The text is parsed as a 64-bit integer, so values beyond the int range still read
      /// correctly.
      /// </summary>
      public Int64 StartFrequency
      {
         get { return System.Convert.ToInt64(m_strStartFrequency.ToString()); }
         set { m_strStartFrequency = value.ToString(); }
      }
      public Int64 EndFrequency
      {
         get { return System.Convert.ToInt64(m_strEndFrequency.ToString()); }
         set { m_strEndFrequency = value.ToString(); }
      }
      public Int64 RoiStartFrequency
      {
         get { return System.Convert.ToInt64(m_strRoiStartFrequency.ToString()); }
         set { m_strRoiStartFrequency = value.ToString(); }
      }
      public Int64 RoiEndFrequency
      {
         get { return System.Convert.ToInt64(m_strRoiEndFrequency.ToString()); }
         set { m_strRoiEndFrequency = value.ToString(); }
      }

      /// <summary>
      /// Holds the raw threshold produced in the constructor from dBm, or the value copied from the
      /// master entry, and parses it as an int.
      /// </summary>
      public int AlertThresholdForMonitoredFrequencies_Raw
      {
         get { return System.Convert.ToInt32(m_strAlertThresholdForMonitoredFrequencies_Raw); }
         set { m_strAlertThresholdForMonitoredFrequencies_Raw = value.ToString(); }
      }

      /// <summary>
      /// Works the same way as the frequency threshold, but for monitored bands.
      /// </summary>
      public int AlertThresholdForMonitoredBands_Raw
      {
         get { return System.Convert.ToInt32(m_strAlertThresholdForMonitoredBands_Raw); }
         set { m_strAlertThresholdForMonitoredBands_Raw = value.ToString(); }
      }
   }

   //Class to handle all file Xml master and file IO access regarding 
   //application file required
   //This class is not derived from Xmlparser due to unusual code it 
   //needs to reference certain config file first
   public class XmlHelper
   {
      /// <summary>
      /// Joins the executable's directory, a backslash and strMaster. The existence check only
      /// reports a missing file through Helpers.InternalErrorMB; it does not change the path that
      /// is returned.
      /// </summary>
      static public string GetMasterXmlFilename(string strMaster)
      {
         string strXmlPath = Path.GetDirectoryName(Application.ExecutablePath) +
            "\\" + strMaster;

         if (false == File.Exists(strXmlPath))
            Helpers.InternalErrorMB("File does not exist: " + strXmlPath);

         return strXmlPath;
      }

      /// <summary>
      /// Resolves a data file in two steps: it locates the master file, then reads the text of the
      /// element strXmlFileTag from it and joins that name to the executable's directory. For
      /// example, a tag whose text is "defects.xml" yields the executable directory followed by
      /// \defects.xml.
      /// </summary>
      static public string GetXmlDataFilename(string strXmlFileTag, string strMasterXmlFilename)
      {
         string AppFullPathName = Path.GetDirectoryName(Application.ExecutablePath);

         string strDefectsXmlPath = GetMasterXmlFilename(strMasterXmlFilename);

         //first get file name
         string strDefectsFile = "Invalid_Filename.xml";
         string strFilename = "";
         // An instance is needed here because GetElementValue is not static.
         BaseXmlParser oBxp = new BaseXmlParser();
         // The return value is not checked. If the tag is not found, strFilename keeps its initial
         // value, and only the directory followed by a separator is checked on the next lines.
         oBxp.GetElementValue(strXmlFileTag, ref strFilename, strDefectsXmlPath);
         strDefectsFile = AppFullPathName + "\\" + strFilename;

         if (false == File.Exists(strDefectsFile))
            Helpers.InternalErrorMB("File does not exist: " + strDefectsFile);

         return strDefectsFile;
      }
   }

}
