//============================================================================
//Description:  XmlData container for masters
//============================================================================

using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using RFExplorerCommunicator;
using CalvaTro;
using CalvaTro.Charts;

namespace SoldaDor
{
    //The master struct of parsed XML data
    public class MasterElem
    {
        /// <summary>
        /// Every field holds a default as a string, so a tag missing from a Blob leaves this value
        /// in place; the parser only ever overwrites them.
        /// </summary>
        public MasterElem()
        {
            m_strDescription = "";
            // The frequency defaults are captured from DataGlobals when the element is built, so
            // later changes to those globals do not reach an existing element.
            m_strStartFrequency = DataGlobals.SpectrumTrace_StartFrequency.ToString();
            m_strEndFrequency = DataGlobals.SpectrumTrace_EndFrequency.ToString();
            m_strRoiStartFrequency = DataGlobals.SpectrumTrace_RoiStartFrequency.ToString();
            m_strRoiEndFrequency = DataGlobals.SpectrumTrace_RoiEndFrequency.ToString();
            m_strEnableFullScans = "true";
            m_strEnableRoiScans = "true";
            m_strUpperScaleSetting = String.Format("{0}", -30);
            m_strLowerScaleSetting = "-115";
            m_strManualScaleSetting = String.Format("{0}", -30);
            m_strHeatmapScaleSetting = "50";
            m_strWhiteSpaceThresholdSetting = "-85";
            m_strScansToAverageSetting = "10";
            m_strHideMaximaAndDeltaTracesByDefault = "false";
            m_strDefaultFrequencySet = "auto-generate";

            //--These are appplication-specific properties--
            m_strSmoothing = "true";
            m_strApplyBaselineFilter = "true";
            m_strFastScanOnly = "false";
            m_strEnablePreamp = "true";
            m_strUseAutoScaling = "false";
            m_strSubscanSizeMHz = "100";
            // WifiSurveyor overrides the general whitespace threshold of -85 with -80.
            if (WhichAppIsRunning.WifiSurveyor == DataGlobals.ThisApp)
            {
                m_strWhiteSpaceThresholdSetting = "-80";
            }
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.Touchstone:
                case WhichAppIsRunning.TouchstonePro:
                case WhichAppIsRunning.WifiSurveyor:
                case WhichAppIsRunning.AppTVWhiteSpace:
                case WhichAppIsRunning.BlueSleuth:    
                    // "-1" is the step size for these apps, while ClearWaves gets 50000; the XML
                    // tag resolution_bandwidth overrides it.
                    m_strStepSizeHZ = "-1";
                    break;
                case WhichAppIsRunning.ClearWaves:
                    m_strStepSizeHZ = "50000";
                    break;
                default:
                    // Trace.Assert also fires in release builds; the constructor then returns, so
                    // every field assigned after this point stays null, including the lockout list
                    // and all arrays.
                    System.Diagnostics.Trace.Assert(false);
                    return;
            }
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

            m_strSignalHoundFFT = "1";
            m_strSignalHoundAttenuator = "10";
            m_strSignalHoundSensitivity = "0";
            m_strDefaultFrequencySet = "auto-generate";

            //The lockout ranges should be written over by the XML parser
            m_arrLockoutRanges = new ArrayList();
            m_arrLockoutRanges.Clear();

            m_strCountChannelBands = "0";
            // Six channel bands are always allocated; the parser addresses them by index 0 to 5,
            // and the count field is kept separately as a string.
            m_aChannelBands = new ChannelBand[6];
            for (int iIter = 0; iIter < 6; iIter++)
            {
                m_aChannelBands[iIter] = new ChannelBand();
            }

            // The alert threshold is converted from dBm to the raw scale when the element is
            // built, using the value held by the dialog class at that moment; the XML tag replaces
            // it with raw text as is.
            m_strAlertThresholdForMonitoredFrequencies_Raw = Helpers.SignalStrength_DbmToRaw_IW1800(frmMonitoredFrequencies.AlertThresholdForMonitoredFrequencies_dBm).ToString();
            // Exactly 160 slots are allocated; Init copies 160 entries into the globals, so this
            // size and those loops must agree.
            m_aoMonitoredFrequencies = new MonitoredFrequency[160];
            for (int iIter = 0; iIter < 160; iIter++)
            {
                m_aoMonitoredFrequencies[iIter] = new MonitoredFrequency();
                // Unfilled slots stay disabled at frequency 0 with an empty name, and they are
                // copied to the globals like any other slot.
                m_aoMonitoredFrequencies[iIter].IsEnabled = false;
                m_aoMonitoredFrequencies[iIter].Frequency = 0;
                m_aoMonitoredFrequencies[iIter].FriendlyName = "";
            }

            m_strAlertThresholdForMonitoredBands_Raw = Helpers.SignalStrength_DbmToRaw_IW1800(frmMonitoredBands.AlertThresholdForMonitoredBands_dBm).ToString();
            m_aoMonitoredBands = new MonitoredBand[160];
            for (int iIter = 0; iIter < 160; iIter++)
            {
                m_aoMonitoredBands[iIter] = new MonitoredBand();
                m_aoMonitoredBands[iIter].IsEnabled = false;
                m_aoMonitoredBands[iIter].StartFrequency = 0;
                m_aoMonitoredBands[iIter].EndFrequency = 0;
                m_aoMonitoredBands[iIter].FriendlyName = "";
            }
        }

        public string m_strDescription;

        public string m_strStartFrequency;
        public string m_strEndFrequency;
        public string m_strRoiStartFrequency;
        public string m_strRoiEndFrequency;

        public string m_strEnableFullScans;
        public string m_strEnableRoiScans;

        public string m_strLowerScaleSetting;
        public string m_strUpperScaleSetting;

        public string m_strManualScaleSetting;
        public string m_strHeatmapScaleSetting;
        public string m_strWhiteSpaceThresholdSetting;

        public string m_strScansToAverageSetting;

        public string m_strHideMaximaAndDeltaTracesByDefault;

        //These items are application-specific.  So, not all apps
        //Populate all of the properties
        public string m_strSmoothing;
        public string m_strApplyBaselineFilter;
        public string m_strFastScanOnly;
        public string m_strEnablePreamp;
        public string m_strUseAutoScaling;

        public string m_strSubscanSizeMHz;
        public string m_strStepSizeHZ;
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

        public string m_strSignalHoundFFT;
        public string m_strSignalHoundAttenuator;
        public string m_strSignalHoundSensitivity;

        public string m_strDefaultFrequencySet;

        //A list of frequencies we suggest the use not scan across
        public ArrayList m_arrLockoutRanges;

        //Channel bands to overwrite the chart on TVWS
        public string m_strCountChannelBands;
        public ChannelBand[] m_aChannelBands;

        public string m_strAlertThresholdForMonitoredFrequencies_Raw;
        public MonitoredFrequency[] m_aoMonitoredFrequencies;
        public string m_strAlertThresholdForMonitoredBands_Raw;
        public MonitoredBand[] m_aoMonitoredBands;
    }

    //A generic class to parse the XML into details that we will then convert
    //into ScanProfiles for the monitored profiles
    //  REQUIREMENT: 
    //      Each user configurable thing must have a "default" option or this code will flake
    //      all of the options file must be parsed with the same class
    //  FORMAT:
    //      The high-level format must be defined by an enclosing "blob" tag.
    //      The allowed monitored options must be used as palceholders with a
    //      empty field to show what the types are. The keys will be searched for
    //      and if a desired field is not found, it will assum as it were not parsed
    //      Thus, it is is an error if:
    //      - the "Blob" element is not present
    //      - all of the settting fields are not present...this is the minumum set needed for now
    //
    //  v=1.0.31.16
    //      -Now, this class uses the blob terminology. There is no specific check on what is passed in
    //      to make some blob elements need to be non-NULL
    public class XmlData
    {
        //This just stores the master in a form for the work code to read while 
        //the GUI is parsing the master file and populating the dialog
        //The master filename is stored here and members are set to the instance
        //during the Init function, as are the frequency/band objects used by ClearWaves/TouchstonePro
        static public string m_strXmlMasterFilename = "";
        //These are the master data lists as they are read in on initialization;
        //the IW1800 apps have only a single list for preconfigured profiles,
        //TouchstonePro has a list for monitored frequencies in addition
        static private ArrayList m_aoXmlListOfPreconfiguredProfiles = null;
        static private ArrayList m_aoXmlListOfMonitoredFrequencies = null;
        static private ArrayList m_aoXmlListOfMonitoredBands = null;

        //The instance of this singleton...this will init to null by default
        static private volatile XmlData _Instance = null;
        //To be threadsafe, we lock down, check again, and then create the singleton object
        private static object syncRoot = new Object();
        //The public accessor of the singleton instance...only access to the object
        public static XmlData Instance
        {
            get
            {
                //This will only create it once
                if (_Instance == null)
                {
                    //Lock down the region until we determine that this is actually the first one
                    lock (syncRoot)
                    {
                        //Check again now that we hold the lock
                        if (_Instance == null)
                        {
                            _Instance = new XmlData();
                        }
                    }//end lock
                }

                return _Instance;
            }//end get
        }//end Instance

        //The singleton's other constructor
        private XmlData()
        {
            //Clear the static lists because nothing has been put in them yet
            m_aoXmlListOfPreconfiguredProfiles = new ArrayList();
            m_aoXmlListOfPreconfiguredProfiles.Clear();
            m_aoXmlListOfMonitoredFrequencies = new ArrayList();
            m_aoXmlListOfMonitoredFrequencies.Clear();
            m_aoXmlListOfMonitoredBands = new ArrayList();
            m_aoXmlListOfMonitoredBands.Clear();
        }

        /////////////////////// Public functions for class service //////////////////////////

        //A function to pull in the files and hold on to the 
        //converted artifacts for later
        static public void Init()
        {
            //First read in the master file for this app to set our class state
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.Touchstone:
                    m_strXmlMasterFilename = "Touchstone-Master.xml";
                    break;

                case WhichAppIsRunning.TouchstonePro:
                    m_strXmlMasterFilename = "TouchstonePro-Master.xml";
                    break;

                case WhichAppIsRunning.WifiSurveyor:
                    m_strXmlMasterFilename = "WifiSurveyor-Master.xml";
                    break;

                case WhichAppIsRunning.ClearWaves:
                    m_strXmlMasterFilename = "ClearWaves-Master.xml";
                    break;

                case WhichAppIsRunning.BlueSleuth:    
                    m_strXmlMasterFilename = "BlueSleuth-Master.xml";
                    break;

                case WhichAppIsRunning.AppTVWhiteSpace:
                // These apps read no master file at all, so the profile list stays empty and
                // PreconfiguredProfiles yields nothing.
                case WhichAppIsRunning.AppWitnessTheFans:
                    //This app has no preconfigured profiles to parse in the XML because there are no profiles
                    return;

                default:
                    System.Diagnostics.Trace.Assert(false);
                    return;
            }
            // The preconfigured profiles must be read before the monitored files are linked into
            // them below.
            MasterReader(XmlHelper.GetXmlDataFilename("PreconfiguredProfiles", m_strXmlMasterFilename), ref m_aoXmlListOfPreconfiguredProfiles, "Blob");

            //These apps work with Monitored Frequencies as well. So, update the last profile to have them
            switch (DataGlobals.ThisApp)
            {
                case WhichAppIsRunning.TouchstonePro:
                    MasterReader(XmlHelper.GetXmlDataFilename("MonitoredFrequencies", m_strXmlMasterFilename), ref m_aoXmlListOfMonitoredFrequencies, "Blob");
                    MasterReader(XmlHelper.GetXmlDataFilename("Monitoredbands", m_strXmlMasterFilename), ref m_aoXmlListOfMonitoredBands, "Blob");
                    // After the extra files are read, control joins the shared case, whose inner
                    // switch links the monitored data into the profiles per app.
                    goto case WhichAppIsRunning.Touchstone;

                case WhichAppIsRunning.ClearWaves:
                    MasterReader(XmlHelper.GetXmlDataFilename("MonitoredFrequencies", m_strXmlMasterFilename), ref m_aoXmlListOfMonitoredFrequencies, "Blob");
                    goto case WhichAppIsRunning.Touchstone;

                case WhichAppIsRunning.Touchstone:
                case WhichAppIsRunning.WifiSurveyor:
                case WhichAppIsRunning.AppTVWhiteSpace:
                case WhichAppIsRunning.BlueSleuth:  
                    //Only for TouchstonePro, for ClearWaves, and for Touchstone
                    switch (DataGlobals.ThisApp)
                    {
                        // This inner switch runs for every app reaching the shared case; only
                        // TouchstonePro and ClearWaves copy monitored data.
                        case WhichAppIsRunning.TouchstonePro:
                            foreach (MasterElem ListElem in m_aoXmlListOfPreconfiguredProfiles)
                            {
                                // Every profile receives the same array reference, not a copy, so
                                // a change through one profile's array is seen by all of them.
                                // Only the first Blob of each monitored file is used.
                                ListElem.m_aoMonitoredFrequencies = (m_aoXmlListOfMonitoredFrequencies[0] as MasterElem).m_aoMonitoredFrequencies;
                                ListElem.m_aoMonitoredBands = (m_aoXmlListOfMonitoredBands[0] as MasterElem).m_aoMonitoredBands;
                            }

                            //Also, set the globals
                            for (int iIter = 0; iIter < 160; iIter++)
                            {
                                DataGlobals.MonitoredFrequencies[iIter].IsEnabled = (m_aoXmlListOfMonitoredFrequencies[0] as MasterElem).m_aoMonitoredFrequencies[iIter].IsEnabled;
                                DataGlobals.MonitoredFrequencies[iIter].Frequency = (m_aoXmlListOfMonitoredFrequencies[0] as MasterElem).m_aoMonitoredFrequencies[iIter].Frequency;
                                DataGlobals.MonitoredFrequencies[iIter].FriendlyName = (m_aoXmlListOfMonitoredFrequencies[0] as MasterElem).m_aoMonitoredFrequencies[iIter].FriendlyName;
                            }

                            for (int iIter = 0; iIter < 160; iIter++)
                            {
                                DataGlobals.MonitoredBands[iIter].IsEnabled = (m_aoXmlListOfMonitoredBands[0] as MasterElem).m_aoMonitoredBands[iIter].IsEnabled;
                                DataGlobals.MonitoredBands[iIter].StartFrequency = (m_aoXmlListOfMonitoredBands[0] as MasterElem).m_aoMonitoredBands[iIter].StartFrequency;
                                DataGlobals.MonitoredBands[iIter].EndFrequency = (m_aoXmlListOfMonitoredBands[0] as MasterElem).m_aoMonitoredBands[iIter].EndFrequency;
                                DataGlobals.MonitoredBands[iIter].FriendlyName = (m_aoXmlListOfMonitoredBands[0] as MasterElem).m_aoMonitoredBands[iIter].FriendlyName;
                            }
                            break;

                        case WhichAppIsRunning.ClearWaves:
                            foreach (object ListElem in m_aoXmlListOfPreconfiguredProfiles)
                            {
                                (ListElem as MasterElem).m_aoMonitoredFrequencies = (m_aoXmlListOfMonitoredFrequencies[0] as MasterElem).m_aoMonitoredFrequencies;
                            }
                            //Also, set the globals
                            for (int iIter = 0; iIter < 160; iIter++)
                            {
                                DataGlobals.MonitoredFrequencies[iIter].IsEnabled = (m_aoXmlListOfMonitoredFrequencies[0] as MasterElem).m_aoMonitoredFrequencies[iIter].IsEnabled;
                                DataGlobals.MonitoredFrequencies[iIter].Frequency = (m_aoXmlListOfMonitoredFrequencies[0] as MasterElem).m_aoMonitoredFrequencies[iIter].Frequency;
                                DataGlobals.MonitoredFrequencies[iIter].FriendlyName = (m_aoXmlListOfMonitoredFrequencies[0] as MasterElem).m_aoMonitoredFrequencies[iIter].FriendlyName;
                            }
                            break;

                        case WhichAppIsRunning.Touchstone:
                        case WhichAppIsRunning.WifiSurveyor:
                        case WhichAppIsRunning.AppTVWhiteSpace:
                        case WhichAppIsRunning.BlueSleuth:    
                            break;

                        default:
                            System.Diagnostics.Trace.Assert(false);
                            return;
                    }
                    break;

                default:
                    System.Diagnostics.Trace.Assert(false);
                    return;
            }
        }

        //The masters are stored in MasterElems...this will parse the XML
        //and pack it up into ScanProfiles for our use at runtime
        static public System.Collections.ArrayList PreconfiguredProfiles
        {
            get
            {
                // Each read builds a new list from the stored masters through
                // ScanProfile.ConvertMaster; calling it again does not reuse an earlier result.
                ArrayList oProfiles = new ArrayList();
                oProfiles.Clear();
                ScanProfile.ConvertMaster(m_aoXmlListOfPreconfiguredProfiles, ref oProfiles);

                return oProfiles;
            }
        }//end PreconfiguredProfiles

        //////////////////////////Read the master XML files to force a configuration of the application

        //parse the .NET XML read to build our representation
        //      strXmlFilename is the full path to the XML file to parse
        //      aoListOfElems is the ArrayList to hookup to the top of the primary data structure
        //          of type MasterElem
        //      strElemTag is the element to get
        //  format:
        //      token = value
        //      [Place_Holder]
        //  There can be a maximum of only a single token or [] per line
        //  Whitespace and a specific number of commas may also be used both for
        //  readability
        //  For XML-based files, the [] stuff is replaced in the XML version by an XML description
        //  -The class just describes the data that needs to be parsed from/to the provided fields
        static public bool MasterReader(string strXmlFilename, ref System.Collections.ArrayList aoListOfElems, string strElemTag)
        {
            XmlTextReader reader = new XmlTextReader(strXmlFilename);
            // With no resolver, the reader does not fetch external DTDs or entities referenced by
            // the file.
            reader.XmlResolver = null;
            bool bIsInElem = false;		//We need to be in the element before looking for tokens
            string TagName = "";		//For storing just td's for now...using 
            MasterElem CurrElem = null; //The current element we are populating
            // These counters belong to the whole file and are not reset when a new Blob starts, so
            // entries in a later Blob continue at the next slot index.
            int MonitoredFrequencyIter = 0; //The current element of m_aoMonitoredFrequencies we would parse next
            int MonitoredBandIter = 0; //The current element of m_aoMonitoredBands we would parse next

            // The caller's list is emptied first, so on any failure it holds only what this call
            // parsed.
            aoListOfElems.Clear(); //Make sure we are clean to start
            try
            {
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        //For the simplified version of this class, this identification section remains
                        //the same; it is for hardware only
                        case XmlNodeType.Element: // The node is an element.

                            //Specifically check for the Blob element Since we start reading from the top of the file
                            //we are basically cycling through a bunch of nothing--the string returned
                            //by GetType() isn't reported to be the type...and GetType() is reporting what the type is
                            if (reader.Name.Equals(strElemTag, StringComparison.OrdinalIgnoreCase))
                            {
                                // A Blob written as an empty element produces no EndElement node,
                                // so it is never added. A second Blob start before the end tag
                                // replaces CurrElem, and the earlier one is dropped.
                                bIsInElem = true;
                                CurrElem = new MasterElem();
                            }
                            else if (true == bIsInElem)
                            {
                                // Text is matched against the most recently opened tag inside the
                                // Blob, so text nodes are attributed to the last start tag seen,
                                // not to the enclosing element.
                                TagName = reader.Name.ToString();
                            }
                            break;

                        case XmlNodeType.EndElement: //Display the end of the element. 
                            // The end tag counts only while inside a Blob; an end tag seen outside
                            // one is ignored.
                            if (true == bIsInElem && reader.Name.Equals(strElemTag, StringComparison.OrdinalIgnoreCase))
                            {
                                //Add the finished element to the master list to come back
                                bIsInElem = false;
                                aoListOfElems.Add(CurrElem);
                            }
                            break;

                        //As we cycle through the CM elements, lets try to find certain keywords
                        //
                        //  The basic assumption to the code is that we could encompass one of two scenarios:
                        //  1) each XmlNodeType.Text is read and in one read we get the data and identification
                        //     so that we can detect keywords.
                        //  2) the keyword elem is separate from the Text, but both remain within this if (bIsInElem)
                        //     which should keep us reasonably in sync at the element level
                        case XmlNodeType.Text: //Display the text in each element
                            //If we are in or under the element, keep parsing data into the elements
                            //Otherwise, just loop...when we are findin PNG's we'd like to know if we make it into a section
                            if (true == bIsInElem)
                            {
                                // Field tags are matched case-insensitively by lower-casing; a tag
                                // not listed here is ignored and that field keeps its constructor
                                // default, as does any tag with empty content, since no Text node
                                // is produced for it.
                                string strTemp = TagName.ToLower();
                                switch (strTemp)
                                {
                                    //Just copy this raw over to use in the radiobutton selection string confirmation
                                    case "description":
                                        CurrElem.m_strDescription = reader.Value.ToString();
                                        break;
                                    case "start_frequency":
                                        CurrElem.m_strStartFrequency = reader.Value.ToString();
                                        break;
                                    case "end_frequency":
                                        CurrElem.m_strEndFrequency = reader.Value.ToString();
                                        break;
                                    case "roi_start_frequency":
                                        CurrElem.m_strRoiStartFrequency = reader.Value.ToString();
                                        break;
                                    case "roi_end_frequency":
                                        CurrElem.m_strRoiEndFrequency = reader.Value.ToString();
                                        break;
                                    case "enable_full_scans":
                                        CurrElem.m_strEnableFullScans = reader.Value.ToString();
                                        break;
                                    case "enable_roi_scans":
                                        CurrElem.m_strEnableRoiScans = reader.Value.ToString();
                                        break;
                                    case "lower_scaling_setting":
                                        CurrElem.m_strLowerScaleSetting = reader.Value.ToString();
                                        break;
                                    case "upper_scaling_setting":
                                        CurrElem.m_strUpperScaleSetting = reader.Value.ToString();
                                        break;
                                    case "manual_scaling_setting":
                                        CurrElem.m_strManualScaleSetting = reader.Value.ToString();
                                        break;
                                    case "heatmap_scaling_setting":
                                        CurrElem.m_strHeatmapScaleSetting = reader.Value.ToString();
                                        break;
                                    case "whitespace_threshold_setting":
                                        CurrElem.m_strWhiteSpaceThresholdSetting = reader.Value.ToString();
                                        break;
                                    case "scans_to_average":
                                        CurrElem.m_strScansToAverageSetting = reader.Value.ToString();
                                        break;
                                    case "apply_baseline_filter":
                                        CurrElem.m_strApplyBaselineFilter = reader.Value.ToString();
                                        break;
                                    case "fast_scan_only":
                                        CurrElem.m_strFastScanOnly = reader.Value.ToString();
                                        break;
                                    case "enable_preamp":
                                        CurrElem.m_strEnablePreamp = reader.Value.ToString();
                                        break;
                                    case "use_auto_scaling":
                                        CurrElem.m_strUseAutoScaling = reader.Value.ToString();
                                        break;
                                    // The tag says shadow traces while the field says delta
                                    // traces; both refer to this one setting.
                                    case "hide_maxima_and_shadow_traces_by_default":
                                        CurrElem.m_strHideMaximaAndDeltaTracesByDefault = reader.Value.ToString();
                                        break;
                                    case "smoothing":
                                        CurrElem.m_strSmoothing = reader.Value.ToString();
                                        break;
                                    case "subscan_size":
                                        CurrElem.m_strSubscanSizeMHz = reader.Value.ToString();
                                        break;

                                    //SignalHound spectrum analyzing functions
                                    case "signal_hound_fft":
                                        CurrElem.m_strSignalHoundFFT = reader.Value.ToString();
                                        break;
                                    case "signal_hound_attenuation":
                                        CurrElem.m_strSignalHoundAttenuator = reader.Value.ToString();
                                        break;
                                    case "signal_hound_sensitivity":
                                        CurrElem.m_strSignalHoundSensitivity = reader.Value.ToString();
                                        break;

                                    // The XML tag resolution_bandwidth fills the step size field;
                                    // tag names and field names differ in several places here.
                                    case "resolution_bandwidth":
                                        CurrElem.m_strStepSizeHZ = reader.Value.ToString();
                                        break;

                                    case "default_frequency_set":
                                        CurrElem.m_strDefaultFrequencySet = reader.Value.ToString();
                                        break;

                                    //TVWS fields!
                                    case "signal-bandwidth":
                                        CurrElem.m_strSignalBandwidth = reader.Value.ToString();
                                        break;
                                    case "step-size":
                                        CurrElem.m_strStepSize = reader.Value.ToString();
                                        break;

                                    case "test-2tx3rd":
                                        CurrElem.m_strTest2Tx3rds = reader.Value.ToString();
                                        break;
                                    case "nearhit-2tx3rd":
                                        CurrElem.m_strNearHit2Tx3rds = reader.Value.ToString();
                                        break;
                                    case "test-3tx3rd":
                                        CurrElem.m_strTest3Tx3rds = reader.Value.ToString();
                                        break;
                                    case "nearhit-3tx3rd":
                                        CurrElem.m_strNearHit3Tx3rds = reader.Value.ToString();
                                        break;
                                    case "test-2tx5th":
                                        CurrElem.m_strTest2Tx5ths = reader.Value.ToString();
                                        break;
                                    case "nearhit-2tx5th":
                                        CurrElem.m_strNearHit2Tx5ths = reader.Value.ToString();
                                        break;

                                    // The tag ignore-3tx sets the Ignore3Tx3rds field.
                                    case "ignore-3tx":
                                        CurrElem.m_strIgnore3Tx3rds = reader.Value.ToString();
                                        break;
                                    case "ignore-3tx-separation":
                                        CurrElem.m_strIgnore3Tx3rdsSeparation = reader.Value.ToString();
                                        break;
                                    case "ignore-all":
                                        CurrElem.m_strIgnoreAll = reader.Value.ToString();
                                        break;
                                    case "ignore-all-separation":
                                        CurrElem.m_strIgnoreAllSeparation = reader.Value.ToString();
                                        break;

                                    //Lockout ranges...again
                                    case "lockoutmhz":
                                        {
                                            string strLockoutRange = reader.Value.ToString();

                                            //Split into MHz values for Hz values later
                                            ArrayList arrVals = new ArrayList();
                                            arrVals.Clear();
                                            arrVals.AddRange(strLockoutRange.Split(new char[] { ',' }));

                                            // A lockout entry must hold exactly two values, start
                                            // and end in MHz, as in "470,698"; anything else
                                            // throws, which aborts the whole file through the
                                            // catch below.
                                            if (2 != arrVals.Count)
                                            {
                                                //Check that we have a valid entry for the lockout range
                                                throw new Exception("");
                                            }
                                            //If so, populate our list of ranges
                                            LockoutRange NewRange = new LockoutRange();
                                            NewRange.StartFreqMHz = Convert.ToDecimal(arrVals[0].ToString());
                                            NewRange.EndFreqMHz = Convert.ToDecimal(arrVals[1].ToString());
                                            CurrElem.m_arrLockoutRanges.Add(NewRange);
                                        }
                                        break;

                                    //TVWS channel bands!!!
                                    case "count-channel-bands":
                                        // An empty count is stored as "0" so later numeric
                                        // conversion of the count has a value to work with.
                                        if (0 < reader.Value.ToString().Length)
                                        {
                                            CurrElem.m_strCountChannelBands = reader.Value.ToString();
                                        }
                                        else
                                        {
                                            CurrElem.m_strCountChannelBands = "0";
                                        }
                                        break;

                                    // The "-1" to "-6" tag suffixes map to array indices 0 to 5,
                                    // matching the six ChannelBand slots created in MasterElem.
                                    case "startfreq-channel-band-1":
                                        // Convert.ToInt32 throws on non-numeric text or values
                                        // above 2147483647, so a band must be given in whole Hz
                                        // below about 2.147 GHz, as in 470000000 for 470 MHz; a
                                        // throw aborts the file.
                                        CurrElem.m_aChannelBands[0].StartFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;
                                    case "startfreq-channel-band-2":
                                        CurrElem.m_aChannelBands[1].StartFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;
                                    case "startfreq-channel-band-3":
                                        CurrElem.m_aChannelBands[2].StartFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;
                                    case "startfreq-channel-band-4":
                                        CurrElem.m_aChannelBands[3].StartFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;
                                    case "startfreq-channel-band-5":
                                        CurrElem.m_aChannelBands[4].StartFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;
                                    case "startfreq-channel-band-6":
                                        CurrElem.m_aChannelBands[5].StartFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;

                                    case "endfreq-channel-band-1":
                                        CurrElem.m_aChannelBands[0].EndFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;
                                    case "endfreq-channel-band-2":
                                        CurrElem.m_aChannelBands[1].EndFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;
                                    case "endfreq-channel-band-3":
                                        CurrElem.m_aChannelBands[2].EndFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;
                                    case "endfreq-channel-band-4":
                                        CurrElem.m_aChannelBands[3].EndFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;
                                    case "endfreq-channel-band-5":
                                        CurrElem.m_aChannelBands[4].EndFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;
                                    case "endfreq-channel-band-6":
                                        CurrElem.m_aChannelBands[5].EndFreqHz = Convert.ToInt32(reader.Value.ToString());
                                        break;

                                    case "label-channel-band-1":
                                        CurrElem.m_aChannelBands[0].Label = reader.Value.ToString();
                                        break;
                                    case "label-channel-band-2":
                                        CurrElem.m_aChannelBands[1].Label = reader.Value.ToString();
                                        break;
                                    case "label-channel-band-3":
                                        CurrElem.m_aChannelBands[2].Label = reader.Value.ToString();
                                        break;
                                    case "label-channel-band-4":
                                        CurrElem.m_aChannelBands[3].Label = reader.Value.ToString();
                                        break;
                                    case "label-channel-band-5":
                                        CurrElem.m_aChannelBands[4].Label = reader.Value.ToString();
                                        break;
                                    case "label-channel-band-6":
                                        CurrElem.m_aChannelBands[5].Label = reader.Value.ToString();
                                        break;


                                    //These are all only for monitored frequencies and bands
                                    case "alert_threshold_monitored_frequencies":
                                        CurrElem.m_strAlertThresholdForMonitoredFrequencies_Raw = reader.Value.ToString();
                                        break;
                                    case "monitored_freq":
                                        {
                                            // The value must split into exactly three
                                            // comma-separated parts, as in "1,462.5,Name"; any
                                            // other count jumps straight to the next read without
                                            // using a slot, and the name part can therefore never
                                            // contain a comma.
                                            string[] arrMonitoredFrequencyDescription = reader.Value.ToString().Split(new char[] { ',' });
                                            if (3 != arrMonitoredFrequencyDescription.Length)
                                            {
                                                continue;
                                            }

                                            //Let TryParse return 0 f the string contains non-numeric characters
                                            int rIsEnabled = 0;
                                            float rFrequency = 0.0f;

                                            //We may get two different formats for reading int values so convert
                                            if (Int32.TryParse(arrMonitoredFrequencyDescription[0], out rIsEnabled))
                                            {
                                                // Only the value 1 enables the entry; any other
                                                // integer disables it, and a non-integer leaves the
                                                // slot at its default of disabled.
                                                if (1 == rIsEnabled)
                                                {
                                                    CurrElem.m_aoMonitoredFrequencies[MonitoredFrequencyIter].IsEnabled = true;
                                                }
                                                else
                                                {
                                                    //Don't take more harm than good...
                                                    CurrElem.m_aoMonitoredFrequencies[MonitoredFrequencyIter].IsEnabled = false;
                                                }
                                            }
                                            // An unparseable frequency leaves the slot at 0 while
                                            // the name is still taken and the slot still consumed.
                                            if (float.TryParse(arrMonitoredFrequencyDescription[1], out rFrequency))
                                            {
                                                CurrElem.m_aoMonitoredFrequencies[MonitoredFrequencyIter].Frequency = rFrequency;
                                            }
                                            CurrElem.m_aoMonitoredFrequencies[MonitoredFrequencyIter].FriendlyName = arrMonitoredFrequencyDescription[2];
                                            // The slot index advances only for accepted entries,
                                            // so slots fill in file order from 0; a 161st accepted
                                            // entry indexes past the 160-slot array, and the
                                            // exception ends the file through the catch below.
                                            MonitoredFrequencyIter++;
                                        }
                                        break;
                                    case "alert_threshold_monitored_bands":
                                        CurrElem.m_strAlertThresholdForMonitoredBands_Raw = reader.Value.ToString();
                                        break;
                                    case "monitored_band":
                                        {
                                            string[] arrMonitoredBandDescription = reader.Value.ToString().Split(new char[] { ',' });
                                            // Band entries need exactly four parts, as in
                                            // "1,470,698,Name"; other counts are skipped silently
                                            // without using a slot.
                                            if (arrMonitoredBandDescription.Length == 4)
                                            {
                                                //Let TryParse return 0 f the string contains non-numeric characters
                                                int rIsEnabled = 0;
                                                float rStartFrequency = 0.0f;
                                                float rEndFrequency = 0.0f;

                                                if (Int32.TryParse(arrMonitoredBandDescription[0], out rIsEnabled))
                                                {
                                                    if (1 == rIsEnabled)
                                                    {
                                                        CurrElem.m_aoMonitoredBands[MonitoredBandIter].IsEnabled = true;
                                                    }
                                                    else
                                                    {
                                                        //Don't take more harm than good...
                                                        CurrElem.m_aoMonitoredBands[MonitoredBandIter].IsEnabled = false;
                                                    }
                                                }

                                                // Start and end are parsed independently, so one bad
                                                // value leaves only that bound at 0.
                                                if (float.TryParse(arrMonitoredBandDescription[1], out rStartFrequency))
                                                {
                                                    CurrElem.m_aoMonitoredBands[MonitoredBandIter].StartFrequency = rStartFrequency;
                                                }
                                                if (float.TryParse(arrMonitoredBandDescription[2], out rEndFrequency))
                                                {
                                                    CurrElem.m_aoMonitoredBands[MonitoredBandIter].EndFrequency = rEndFrequency;
                                                }

                                                CurrElem.m_aoMonitoredBands[MonitoredBandIter].FriendlyName = arrMonitoredBandDescription[3];
                                                MonitoredBandIter++;
                                            }
                                        }
                                    break;
                                }//End switch
                            }//End if in element
                            else
                            {
                                // Text outside any Blob is skipped, so comments or stray text
                                // around the Blob have no effect.
                                continue;
                            }//End if not in element
                            break;

                    }//End switch reader type
                }//End while reader.read()
            }//End try reading XML
            catch (System.Exception e)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(e.Message.ToString());

                ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("Error Accessing File: " + strXmlFilename.ToString(),
                    "XML Parsing Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            finally
            {
                // The reader is closed on both the success and the error path, which releases the
                // file handle.
                if (null != reader)
                {
                    reader.Close();
                }
            }

            //See if are all clear to return TRUE, showing the caller that the file was read correctly
            if (aoListOfElems.Count > 0)
            {
                return true;
            }
            return false;
        }//end MasterReader

    }//End class XmlData
}//End namespace SoldaDor
