/*
 * Drives the intermodulation screen's workflow: importing a frequency-set XML file, opening and
 * saving settings profiles, and forwarding scan button clicks to registered callbacks. A group of
 * static helpers edits the shared candidate set and the global reserved-frequency list. Candidates
 * are de-duplicated, filtered against exclusions, seeded with reserved frequencies inside
 * START_FREQ_HZ..END_FREQ_HZ and flagged when reserved. The control-state methods rebuild which
 * buttons and inputs are enabled from the selected navigator page and whether the generator is
 * running. SetControlStates always starts from DisableAllControls, so each page only needs to
 * switch on what it uses.
 */
namespace TortaLix
{
	using System;
	using System.IO;
	using System.Collections;
    using System.Windows.Forms;

	using CalvaTro;
	using ControlsNAN;
	using ZensaVo;
	using ChartsNAN;
	using MenuControls;
    using ComponentFactory.Krypton.Toolkit;
    using ComponentFactory.Krypton.Navigator;

    public partial class CtlMainIMD : System.Windows.Forms.UserControl
    {
        #region Event Handlers
        // Import frequency sets that were created by a PAWS 4400
        private void btnSmartImport_Click(object sender, System.EventArgs e)
        {
            // Switching to validation mode and re-titling the intermod spectrum chart happens
            // before the dialog opens, so it also takes effect when the user cancels.
            DataGlobals.OurCalcMode = CalcMode.FREQ_VALIDATION;
            OurCharts.GetIntermodSpectrum.InitExample1("Intermodulation-Compatible Frequencies (Frequency Set)", "");
            LogTextBox.Clear();
            // The filename label is blanked right away, so it only shows a name again once an
            // existing file is picked.
            lblSmartImportedXmlFilename.Text = "                                                   ";
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = "XML Files|*.xml";
            openFileDialog1.Title = "Select An XML Frequency Set File (*.xml)";
            // Uses the configured data-file folder if it exists; otherwise falls back to a
            // DataFiles folder under the executable, creating it so the dialog can open there.
            if (System.IO.Directory.Exists(DataGlobals.OurDatafilesPath))
            {
                openFileDialog1.InitialDirectory = DataGlobals.OurDatafilesPath;
            }
            else
            {
                openFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath + @"\DataFiles";
                System.IO.Directory.CreateDirectory(openFileDialog1.InitialDirectory);
            }
            openFileDialog1.FilterIndex = 1 ;
            openFileDialog1.RestoreDirectory = true ;
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.AddExtension = true;
            openFileDialog1.ValidateNames = true;
            if (System.Windows.Forms.DialogResult.OK == openFileDialog1.ShowDialog())
            {
                // The chosen path is kept in ImportedPAWS4400XmlFile even if the import fails
                // below; SetControlStates reads its length to decide whether validation can be
                // enabled.
                ImportedPAWS4400XmlFile = openFileDialog1.FileName;
                try
                {
                    if (System.IO.File.Exists(ImportedPAWS4400XmlFile))
                    {
                        // Charts and the growing list of compatible frequencies are cleared before
                        // parsing, so results from an earlier set cannot mix with the newly
                        // imported one.
                        ThreadProcWrapper_Worker.CrossThreadMethod_ResetAllCharts();
                        DataGlobals.GrowingListOfIMDCompatibleFrequencies.Clear();
                        string[] names = ImportedPAWS4400XmlFile.Split(new char[] { '\\' });
                        lblSmartImportedXmlFilename.Text = System.IO.Path.GetFileName(names[(names.Length - 1)]);
                        PopulateCandidates_FromPAWS4400XmlFile(ImportedPAWS4400XmlFile);
                        // START_FREQ_HZ and END_FREQ_HZ are read after
                        // PopulateCandidates_FromPAWS4400XmlFile runs, and converted from Hz to
                        // MHz in decimal, e.g. 450125000 Hz shows as 450.125.
                        lblSmartImportStartFreqMHz.Text = (Convert.ToDecimal(START_FREQ_HZ) /
                                                            new decimal(1000000)).ToString();
                        lblSmartImportEndFreqMHz.Text = (Convert.ToDecimal(END_FREQ_HZ) /
                                                            new decimal(1000000)).ToString();
                        // The same MHz range is pushed into the main form's start and end fields
                        // as doubles, so both views show one range.
                        m_MainForm.GetNumtxtStartFreq3.Value = 
                            (double)(Convert.ToDecimal(START_FREQ_HZ) /new decimal(1000000));
                        m_MainForm.GetNumtxtEndFreq3.Value = 
                            (double)(Convert.ToDecimal(END_FREQ_HZ) /new decimal(1000000));
                        // The regular frequency set is refreshed before the transmitter grid is
                        // redrawn from DataGlobals.RegularFreqSet.
                        RefreshRegularFrequencySet(null);
                        TransmittersGrid.UpdateGridRegularFrequencySet(gridTransmitters, DataGlobals.RegularFreqSet, false);
                    }
                }
                catch (Exception exx)
                {
                    // Any exception from the import steps ends up here as a warning box that shows
                    // the exception text and the selected path; the charts and list cleared above
                    // stay cleared.
                    MessageBox.Show(exx.Message.ToString() + "...\n\n" + 
                                    "No application is associated with the specified file for this operation (" +
                                    ImportedPAWS4400XmlFile + ").",
                                    "ERROR -- XML Frequency Set File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Forwards the click to whoever subscribed to Callback_RefreshScan_Intermod; with no
        /// subscriber the click does nothing.
        /// </summary>
        private void btnRefreshScan_Click(object sender, System.EventArgs e)
        {
            if (Callback_RefreshScan_Intermod != null)
            {
               Callback_RefreshScan_Intermod(sender, e);
            }
        }
        
        /// <summary>
        /// Same forwarding pattern as the refresh button, for Callback_UseLastTrace_Intermod.
        /// </summary>
        private void btnUseLastTrace_Click(object sender, System.EventArgs e)
        {
            if (Callback_UseLastTrace_Intermod != null)
            {
               Callback_UseLastTrace_Intermod(sender, e);
            }
        }
        #endregion

        #region PSEUDO-CLASSES
        /// <summary>
        /// Drains CandidateSet into a temporary dictionary, skipping duplicates and anything
        /// frmExcluded reports as a member, then refills CandidateSet from it. For example,
        /// candidates 100, 200, 200 and 300 with 300 excluded leave 100 and 200, and the method
        /// returns 2.
        /// </summary>
        public static int RemoveExcludedFrequenciesFromCandidateSet()
        {
            int iCount1 = 0;
            MyIntDictionary CleanDict = new MyIntDictionary();
            CleanDict.Clear();
            if (ExcludedFrequencies.Count < 1)
            {
                CandidateSet.Count();
            }
            iCount1 = CandidateSet.Count();
            // The loop count is taken before draining because GetNextAndRemove shrinks
            // CandidateSet on every call.
            for (int ctr1 = 0; ctr1 < iCount1; ctr1++)
            {
                 long i64Frequency = CandidateSet.GetNextAndRemove();
                 if (!CleanDict.Lookup(i64Frequency) && !frmExcluded.IsMember(i64Frequency))
                 {
                     CleanDict.Add(i64Frequency);
                 }
            }
            // CandidateSet is cleared before the rebuild, so only entries that made it into
            // CleanDict come back.
            CandidateSet.Clear();
            // Rebuild CandidateSet without dupes
            iCount1 = CleanDict.Count();
            for (int ctr1 = 0; ctr1 < iCount1; ctr1++)
            {
                long i64Frequency = CleanDict.GetNextAndRemove();
                CandidateSet.Add(i64Frequency);
            }
            return CandidateSet.Count();
        }

        /// <summary>
        /// Clears the used and conflicted flags on every reserved frequency while keeping the
        /// entries and their order; an empty list returns at once.
        /// </summary>
        public static void ResetReservedFrequencies()
        {
            ArrayList aoReservedFreqs = new ArrayList();
            aoReservedFreqs.Clear();
            if (DataGlobals.ReservedFrequencies.Count < 1)
            {
                return;
            }
            // The entries are copied out, the global list is cleared, and each entry is re-added
            // after its flags are reset.
            aoReservedFreqs.AddRange(DataGlobals.ReservedFrequencies);
            DataGlobals.ReservedFrequencies.Clear();
            foreach (ReservedFreq rf in aoReservedFreqs)
            {
                rf.bIsConflicted = false;
                rf.bIsUsed = false;
                DataGlobals.ReservedFrequencies.Add(rf);
            }
        }

        /// <summary>
        /// Sets bIsUsed on every reserved entry whose frequency matches exactly; other entries pass
        /// through unchanged and keep their order.
        /// </summary>
        public static void SetReservedIsUsed(long i64FreqHz, bool bIsUsed)
        {
            ArrayList aoReservedFreqs = new ArrayList();
            aoReservedFreqs.Clear();
            if (DataGlobals.ReservedFrequencies.Count < 1)
            {
                return;
            }
            aoReservedFreqs.AddRange(DataGlobals.ReservedFrequencies);
            DataGlobals.ReservedFrequencies.Clear();
            foreach (ReservedFreq rf in aoReservedFreqs)
            {
                if (rf.i64FreqHz == i64FreqHz)
                {
                    rf.bIsUsed = bIsUsed;
                }
                DataGlobals.ReservedFrequencies.Add(rf);
            }
        }

        /// <summary>
        /// Same pass as SetReservedIsUsed, but for the bIsConflicted flag. Every entry with a
        /// matching frequency is updated, not just the first.
        /// </summary>
        public static void SetReservedIsConflicted(long i64FreqHz, bool bIsConflicted)
        {
            ArrayList aoReservedFreqs = new ArrayList();
            aoReservedFreqs.Clear();
            if (DataGlobals.ReservedFrequencies.Count < 1)
            {
                return;
            }
            aoReservedFreqs.AddRange(DataGlobals.ReservedFrequencies);
            DataGlobals.ReservedFrequencies.Clear();
            foreach (ReservedFreq rf in aoReservedFreqs)
            {
                if (rf.i64FreqHz == i64FreqHz)
                {
                    rf.bIsConflicted = bIsConflicted;
                }
                DataGlobals.ReservedFrequencies.Add(rf);
            }
        }

        /// <summary>
        /// Returns the conflicted flag of the first reserved entry that matches the frequency;
        /// unknown frequencies and an empty list give false.
        /// </summary>
        public static bool IsReservedConflicted(long i64FreqHz)
        {
            if (DataGlobals.ReservedFrequencies.Count < 1)
            {
                return false;
            }
            foreach (ReservedFreq rf in DataGlobals.ReservedFrequencies)
            {
                if (rf.i64FreqHz == i64FreqHz)
                {
                    return rf.bIsConflicted;
                }
            }
            return false;
        }

        /// <summary>
        /// Exact Hz match against the reserved list; 450000000 and 450000001 count as different
        /// frequencies.
        /// </summary>
        public static bool IsReservedFrequency(long i64FreqHz)
        {
            if (DataGlobals.ReservedFrequencies.Count < 1)
            {
                return false;
            }
            foreach (object objSmartFreq in DataGlobals.ReservedFrequencies)
            {
                ReservedFreq rf = (ReservedFreq)objSmartFreq;
                if (rf.i64FreqHz == i64FreqHz)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// On a match, strDescription is overwritten with that entry's description; on no match it
        /// keeps the caller's value.
        /// </summary>
        public static bool IsReservedFrequency(long i64FreqHz, ref string strDescription)
        {
            if (DataGlobals.ReservedFrequencies.Count < 1)
            {
                return false;
            }
            foreach (ReservedFreq rf in DataGlobals.ReservedFrequencies)
            {
                if (rf.i64FreqHz == i64FreqHz)
                {
                    strDescription = rf.strDescription;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a new CandidateSet that holds the in-range reserved frequencies plus every
        /// in-range candidate not already present. Both ends of the range are inclusive. For
        /// example, with 400 to 470 MHz, reserved 450 and 480 MHz, and candidates 450 and 460 MHz,
        /// the result is 450 flagged reserved and 460 unflagged; 480 is dropped.
        /// </summary>
        public static int SeedCandidateSetWithReservedFrequencies()
        {
            int iCount1 = 0;
            MyIntDictionary CleanDict = new MyIntDictionary();
            CleanDict.Clear();
            if (DataGlobals.ReservedFrequencies.Count < 1)
            {
                CandidateSet.Count();
            }
            // Reserved frequencies go in first, so a candidate equal to one of them is caught by
            // the Lookup below and is not added twice.
            foreach (ReservedFreq rf in DataGlobals.ReservedFrequencies)
            {
                if (rf.i64FreqHz >= START_FREQ_HZ && rf.i64FreqHz <= END_FREQ_HZ)
                {
                    CleanDict.Add(rf.i64FreqHz);
                }
            }
            iCount1 = CandidateSet.Count();
            // Candidates outside START_FREQ_HZ..END_FREQ_HZ are dropped as CandidateSet is
            // drained, so this call also trims the set to the current range.
            for (int ctr1 = 0; ctr1 < iCount1; ctr1++)
            {
                long i64Frequency = CandidateSet.GetNextAndRemove();
                if (!CleanDict.Lookup(i64Frequency) && 
                    i64Frequency >= START_FREQ_HZ && i64Frequency <= END_FREQ_HZ)
                {
                    CleanDict.Add(i64Frequency);
                }
            }
            CandidateSet.Clear();
            // Rebuild CandidateSet
            iCount1 = CleanDict.Count();
            // Each frequency is re-added together with its reserved flag, computed by searching
            // the global reserved list.
            for (int ctr1 = 0; ctr1 < iCount1; ctr1++)
            {
                long i64Frequency = CleanDict.GetNextAndRemove();
                CandidateSet.Add(i64Frequency, IsReservedFrequency(i64Frequency));
            }
            return CandidateSet.Count();
        }

        /// <summary>
        /// Removes no items: it blanks the description on every SmartFreq and rebuilds the caller's
        /// list in the same order.
        /// </summary>
        public static void RemoveAllReservedFrequencies(ref ArrayList aoFreqSet)
        {
            ArrayList aoCleanSet = new ArrayList();
            aoCleanSet.Clear();
            foreach (SmartFreq smf in aoFreqSet)
            {
                smf.m_strDescription = "";
                aoCleanSet.Add(smf);
            }
            aoFreqSet.Clear();
            foreach (SmartFreq smf in aoCleanSet)
            {
                aoFreqSet.Add(smf);
            }
        }

        /// <summary>
        /// Exact-Hz membership test against the reserved list, usable before adding a new
        /// reservation; an empty list simply yields false.
        /// </summary>
        public static bool IsDuplicateReserved(long i64FreqHz)
        {
            foreach (object objSmartFreq in DataGlobals.ReservedFrequencies)
            {
                ReservedFreq rf = (ReservedFreq)objSmartFreq;
                if (rf.i64FreqHz == i64FreqHz)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Drops every reserved entry with exactly this frequency, keeps the rest in order, and
        /// returns how many remain; an unknown frequency leaves the list as it was.
        /// </summary>
        public static int RemoveFromReserveds(long i64ThisFreq)
        {
            ArrayList aoReservedsTmp = new ArrayList();
            aoReservedsTmp.Clear();
            foreach (object objReservedFreqs in DataGlobals.ReservedFrequencies)
            {
                ReservedFreq rf = (ReservedFreq)objReservedFreqs;
                if (rf.i64FreqHz != i64ThisFreq)
                {
                    aoReservedsTmp.Add(rf);
                }
            }
            DataGlobals.ReservedFrequencies.Clear();
            foreach (ReservedFreq rf in aoReservedsTmp)
            {
                DataGlobals.ReservedFrequencies.Add(rf);
            }
            return DataGlobals.ReservedFrequencies.Count;
        }

        /// <summary>
        /// Removes any reserved entries with the new entry's frequency and appends the new one, so
        /// the replaced reservation moves to the end of the list. The return value is the new
        /// total.
        /// </summary>
        public static int SubstituteReserved(ReservedFreq oNewReserved)
        {
            ArrayList aoReservedsTmp = new ArrayList();
            aoReservedsTmp.Clear();
            foreach (object objReservedFreqs in DataGlobals.ReservedFrequencies)
            {
                ReservedFreq rf = (ReservedFreq)objReservedFreqs;
                if (rf.i64FreqHz != oNewReserved.i64FreqHz)
                {
                    aoReservedsTmp.Add(rf);
                }
            }
            aoReservedsTmp.Add(oNewReserved);
            DataGlobals.ReservedFrequencies.Clear();
            foreach (ReservedFreq rf in aoReservedsTmp)
            {
                DataGlobals.ReservedFrequencies.Add(rf);
            }
            return DataGlobals.ReservedFrequencies.Count;
        }

        // Clean out reservation frequencies that do not have a description
        public static int RemoveReservedsWithEmptyDescriptions()
        {
            ArrayList aoReservedsTmp = new ArrayList();
            aoReservedsTmp.Clear();
            foreach (object objReservedFreqs in DataGlobals.ReservedFrequencies)
            {
                ReservedFreq rf = (ReservedFreq)objReservedFreqs;
                // Entries survive only when their description is longer than one character, so a
                // single-character description is removed along with an empty one.
                if (rf.strDescription.Length > 1)
                {
                    aoReservedsTmp.Add(rf);
                }
            }
            DataGlobals.ReservedFrequencies.Clear();
            foreach (ReservedFreq rf in aoReservedsTmp)
            {
                DataGlobals.ReservedFrequencies.Add(rf);
            }
            return DataGlobals.ReservedFrequencies.Count;
        }

        /// <summary>
        /// Keeps every SmartFreq in the caller's list and its order, but blanks the description of
        /// each one whose frequency is not in the reserved list. Descriptions of reserved
        /// frequencies are kept.
        /// </summary>
        public static void SyncReservedsWithFreqSet(ref ArrayList aoFreqSet)
        {
            ArrayList aoFreqSetTmp = new ArrayList();
            aoFreqSetTmp.Clear();
            bool bFound = false;
            foreach (SmartFreq smf in aoFreqSet)
            {
                bFound = false;
                foreach (ReservedFreq rf in DataGlobals.ReservedFrequencies)
                {
                    if (smf.m_i64FreqHz == rf.i64FreqHz)
                    {
                        bFound = true;
                        break;
                    }
                }
                if (bFound)
                {
                    aoFreqSetTmp.Add(smf);
                }
                else
                {
                    smf.m_strDescription = "";
                    aoFreqSetTmp.Add(smf);
                }
            }
            aoFreqSet.Clear();
            foreach (SmartFreq smf in aoFreqSetTmp)
            {
                aoFreqSet.Add(smf);
            }
        }
        #endregion

        #region LOCAL FUNCTIONS
        /// <summary>
        /// The common intermod settings and the trace buttons follow bEnabled, but the start and
        /// stop trace buttons depend only on IsGeneratorRunning. While generating, only Stop is
        /// enabled and AbortIntermodCalculation is set to true; when idle, Start is enabled and the
        /// abort flag is cleared.
        /// </summary>
        public void SetSpectrumTraceControls(bool bEnabled)
        {
            SetCommonControls(bEnabled);
            btnRefreshScan.Enabled = bEnabled;
            btnUseLastTrace.Enabled = bEnabled;
            lblWhiteSpaceThreshold.Enabled = bEnabled;
            GetSliderWhiteSpaceThreshold_PAWS4400.Enabled = bEnabled;
            txtWhiteSpace_PAWS4400.Enabled = bEnabled;
            if (!IsGeneratorRunning)
            {
                btnStartTrace2.Enabled = true;
                btnStopTrace2.Enabled = false;
                AbortIntermodCalculation = false;
            }
            else
            {
                btnStartTrace2.Enabled = false;
                btnStopTrace2.Enabled = true;
                AbortIntermodCalculation = true;
            }
            btnCreateReport_IMD.Enabled = bEnabled;
            // Refresh forces an immediate repaint, so the new enabled states show even while this
            // thread is busy.
            btnRefreshScan.Refresh();
            btnUseLastTrace.Refresh();
            lblWhiteSpaceThreshold.Refresh();
            GetSliderWhiteSpaceThreshold_PAWS4400.Refresh();
            txtWhiteSpace_PAWS4400.Refresh();
            btnStartTrace2.Refresh();
            btnStopTrace2.Refresh();
            btnCreateReport_IMD.Refresh();
        }
            
        public void SetSaveControls(bool bEnabled)
        {
        }

        /// <summary>
        /// Toggles together all intermod criteria inputs: order checkboxes, near-hit spacing,
        /// maximum-separation limits, step size and signal bandwidth, along with their labels.
        /// </summary>
        public void SetCommonControls(bool bEnabled)
        {
            chk2Tx3rdOrder.Enabled = bEnabled;
            calc2Tx3rdIntermods.Enabled = bEnabled;
            lblNearHit2Tx3rd.Enabled = bEnabled;
            lblKHz2Tx3rd.Enabled = bEnabled;
            chk2Tx5thOrder.Enabled = bEnabled;
            calc2Tx5thIntermods.Enabled = bEnabled;
            lblNearHit3Tx3rd.Enabled = bEnabled;
            lblKHz3Tx3rd.Enabled = bEnabled;
            chk3Tx3rdOrder.Enabled = bEnabled;
            calc3Tx3rdIntermods.Enabled = bEnabled;
            lblNearHit2Tx5th.Enabled = bEnabled;
            lblKHz2Tx5th.Enabled = bEnabled;
            lblIgnoreIntermods1.Enabled = bEnabled;
            lblIgnoreIntermods2.Enabled = bEnabled;
            chkMaxSep3TxFrequencies.Enabled = bEnabled;
            calcMaxSep3TxFrequencies.Enabled = bEnabled;
            lblMax3Tx3rd.Enabled = bEnabled;
            lblMHz3Tx3rd.Enabled = bEnabled;
            chkMaxSepAllFrequencies.Enabled = bEnabled;
            calcMaxSepAllFrequencies.Enabled = bEnabled;
            lblMaxAll.Enabled = bEnabled;
            lblMHzAll.Enabled = bEnabled;
            calcStepSize.Enabled = bEnabled;
            lblStepSize.Enabled = bEnabled;
            lblKHzStepSize.Enabled = bEnabled;
            lblSignalBandwidth1.Enabled = bEnabled;
            lblSignalBandwidth2.Enabled = bEnabled;
            calcSignalBandwidth.Enabled = bEnabled;
            lblKHzSignalBandwidth.Enabled = bEnabled;
        }

        /// <summary>
        /// Puts the mode-specific buttons, range inputs, sliders and common settings into a
        /// disabled state; SetSpectrumTraceControls owns the trace buttons and they are not touched
        /// here.
        /// </summary>
        public void DisableAllControls()
        {
            SetSaveControls(false);
            btnStartGenerate.Enabled = false;
            btnStopGenerate.Enabled = false;
            btnStartSmart.Enabled = false;
            btnStopSmart.Enabled = false;
            btnValidateProgrammatically.Enabled = false;
            calcStartFreq_Generate.Enabled = false;
            calcEndFreq_Generate.Enabled = false;
            calcSignalBandwidth.Enabled = false;
            calcStartFreq_Smart.Enabled = false;
            calcEndFreq_Smart.Enabled = false;
            btnImportFrequencySetXml.Enabled = false;
            btnValidateFrequencySet.Enabled = false;
            btnStartTrace.Enabled = false;
            btnStopTrace.Enabled = false;
            btnImportTrace.Enabled = false;
            GetSliderWhiteSpaceThreshold_IMDA.Enabled = false;
            btnStartSmartTrace.Enabled = false;
            btnStopSmartTrace.Enabled = false;
            btnImportSmartTrace.Enabled = false;
            GetSliderWhiteSpaceThreshold_Smart.Enabled = false;
            btnSmartImport.Enabled = false;
            btnStartSmartImport.Enabled = false;
            btnStopSmartImport.Enabled = false;
            SetCommonControls(false);
        }

        /// <summary>
        /// Rebuilds enabled states from scratch: everything is disabled first, then only what the
        /// selected page needs is turned back on. The needs differ for the idle and the running
        /// case.
        /// </summary>
        public void SetControlStates()
        {
            DisableAllControls();
            if (!IsGeneratorRunning)
            {
                // Without the grid control the method stops here, leaving every control disabled.
                if (OurGridCtrl == null)
                {
                    return;
                }
                OurGridCtrl.Selectable = false;
                // The smart pages keep the common intermod settings disabled; every other page
                // enables them.
                if ((navWhichMode.SelectedPage != pageSmartSet) &&
                    (navWhichMode.SelectedPage != pageSmartTrace) &&
                     (navWhichMode.SelectedPage != pageSmartImport))
                {
                    SetCommonControls(true);
                }
                SetSaveControls(true);
                if (navWhichMode.SelectedPage == pageGenerate)
                {
                    btnStartGenerate.Enabled = true;
                    btnStopGenerate.Enabled = false;
                    // Programmatic validation needs results, so it is enabled only once at least
                    // one compatible frequency has been found.
                    if (DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count() > 0)
                    {
                        btnValidateProgrammatically.Enabled = true;
                    }
                    calcStartFreq_Generate.Enabled = true;
                    calcEndFreq_Generate.Enabled = true;
                }
                else if (navWhichMode.SelectedPage == pageValidate)
                {
                    btnImportFrequencySetXml.Enabled = true;
                    btnValidateFrequencySet.Enabled = true;
                    // A path shorter than three characters means no frequency set has been
                    // imported, so the settings and the validate button stay off and only import
                    // is available.
                    if (ImportedPAWS4400XmlFile.Length < 3)
                    {
                        SetCommonControls(false);
                        btnValidateFrequencySet.Enabled = false;
                    }
                }
                else if (navWhichMode.SelectedPage == pageSpectrumTrace)
                {
                    btnImportTrace.Enabled = true;
                    // Start and the threshold slider are enabled only when a trace CSV path is set
                    // and the file still exists on disk; import stays available either way.
                    if ((ImportedSpectrumTraceCsvFile.Length > 0) &&
                         System.IO.File.Exists(ImportedSpectrumTraceCsvFile))
                    {
                        btnStartTrace.Enabled = true;
                        btnStopTrace.Enabled = false;
                        GetSliderWhiteSpaceThreshold_IMDA.Enabled = true;
                    }
                    else
                    {
                        btnStartTrace.Enabled = false;
                        btnStopTrace.Enabled = false;
                        GetSliderWhiteSpaceThreshold_IMDA.Enabled = false;
                    }
                }
                else if (navWhichMode.SelectedPage == pageSmartTrace)
                {
                    btnImportSmartTrace.Enabled = true;
                    if ((ImportedSpectrumTraceCsvFile.Length > 0) &&
                         System.IO.File.Exists(ImportedSpectrumTraceCsvFile))
                    {
                        btnStartSmartTrace.Enabled = true;
                        btnStopSmartTrace.Enabled = false;
                        GetSliderWhiteSpaceThreshold_Smart.Enabled = true;
                    }
                    else
                    {
                        btnStartSmartTrace.Enabled = false;
                        btnStopSmartTrace.Enabled = false;
                        GetSliderWhiteSpaceThreshold_Smart.Enabled = false;
                    }
                }
                else if (navWhichMode.SelectedPage == pageSmartSet)
                {
                    btnStartSmart.Enabled = true;
                    btnStopSmart.Enabled = false;
                    if (DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count() > 0)
                    {
                        btnValidateProgrammatically.Enabled = true;
                    }
                    calcStartFreq_Smart.Enabled = true;
                    calcEndFreq_Smart.Enabled = true;
                }
                else if (navWhichMode.SelectedPage == pageSmartImport)
                {
                    btnSmartImport.Enabled = true;
                    btnStartSmartImport.Enabled = true;
                    btnStopSmartImport.Enabled = false;
                }
            }
            else
            {
                // While generating, each page enables only its Stop button; the common settings
                // stay disabled from DisableAllControls.
                OurGridCtrl.Selectable = false;
                if (navWhichMode.SelectedPage == pageGenerate)
                {
                    btnStartGenerate.Enabled = false;
                    btnStopGenerate.Enabled = true;
                }
                else if (navWhichMode.SelectedPage == pageValidate)
                {
                    btnImportFrequencySetXml.Enabled = false;
                }
                else if (navWhichMode.SelectedPage == pageSpectrumTrace)
                {
                    btnStartTrace.Enabled = false;
                    btnStopTrace.Enabled = true;
                }
                else if (navWhichMode.SelectedPage == pageSmartTrace)
                {
                    btnStartSmartTrace.Enabled = false;
                    btnStopSmartTrace.Enabled = true;
                }
                else if (navWhichMode.SelectedPage == pageSmartSet)
                {
                    btnStartSmart.Enabled = false;
                    btnStopSmart.Enabled = true;
                }
                else if (navWhichMode.SelectedPage == pageSmartImport)
                {
                    btnSmartImport.Enabled = false;
                    btnStartSmartImport.Enabled = false;
                    btnStopSmartImport.Enabled = true;
                }
            }
        }
        #endregion

        #region PROFILE XML Files
        public void btnOpenProfile_Click(System.Object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = "Intermod Assist Profile (*.xml) |*.xml";
            openFileDialog1.Title = "Select An Intermod Assist Profile (*.xml)";
            // The dialog opens in the DataFiles folder under the executable; unlike the save path,
            // that folder is not created here.
            openFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath + @"\DataFiles";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.AddExtension = true;
            openFileDialog1.ValidateNames = true;
            if (DialogResult.OK == openFileDialog1.ShowDialog())
            {
                string fileName = openFileDialog1.FileName;
                try
                {
                    if (System.IO.File.Exists(fileName))
                    {
                        // The shared XmlData instance is reset before reading, so values from a
                        // previous profile do not carry over.
                        m_XmlData = XmlData.Instance;
                        XmlData.Reset();
                        // ReadProfile returns false for a missing or invalid profile, which ends
                        // the load with a message box.
                        if (!XmlData.ReadProfile(fileName, "profile"))
                        {
                            KryptonMessageBox.Show("Non-existent or invalid Intermod Assist profile XML file.",
                                "ERROR -- Invalid XML file", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // Channel-band lockout ranges are rebuilt only when the loaded profile
                        // defines at least one channel band.
                        if (DataGlobals.CountChannelBands > 0)
                        {
                            frmChannelBands.CreateChannelBandLockoutRanges();
                        }
                    }
                }
                catch (Exception exx)
                {
                    MessageBox.Show(exx.Message.ToString() + "...\n\n" + 
                                    "No application is associated with the specified file for this operation (" +
                                    fileName + ").",
                                    "ERROR -- XML Intermod Assist Profile", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        public void btnCreateProfile_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.DefaultExt = "xml";
                saveFileDialog1.Filter = "Intermod Assist Profile|*.xml";
                saveFileDialog1.Title = "Save Settings As A Profile (*.xml)";
                saveFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath + @"\DataFiles";
                // Creates the folder if needed so the dialog can open there; the call has no
                // effect when it already exists.
                System.IO.Directory.CreateDirectory(saveFileDialog1.InitialDirectory);
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The overwrite prompt has already confirmed replacement, so an existing file
                    // is deleted before the profile is written.
                    if (System.IO.File.Exists(saveFileDialog1.FileName))
                    {
                        System.IO.File.Delete(saveFileDialog1.FileName);
                    }
                    // The profile name carries the current range in MHz, e.g. 400000000 to
                    // 470000000 Hz gives profile-400-470.
                    string strProfileName = string.Format("profile-{0}-{1}",
                        (START_FREQ_HZ / 1000000), (END_FREQ_HZ / 1000000));
                    if (!XmlFile_IntermodAssistProfile(saveFileDialog1.FileName, strProfileName))
                    {
                        KryptonMessageBox.Show("Could not create file.  Please check disk space and file permissions.",
                                                "ERROR -- Create Failed", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are written to the debug output with the file and line, and then
                // Trace.Assert(false) raises a failed assertion.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
                System.Diagnostics.Trace.Assert(false);
            }
        }
        #endregion
    }
}
