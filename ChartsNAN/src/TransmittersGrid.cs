using System;
using System.Collections;
using System.Collections.Generic;
using CalvaTro;
using GridCtrl;

namespace ChartsNAN
{
    /// <summary>
    /// Fills the transmitters grid (columns: frequency, band [total], description) from a frequency
    /// set of SmartFreq items. The first cell reads "#001 470.12500 MHz" for the regular set and
    /// "A #001 470.12500 MHz" (with the class) for the smart set: CtlMainIMD reads the frequency
    /// back from the second or third word of that cell. A frequency in several channel bands takes
    /// one line per band; the lines after the first show only the band.
    /// </summary>
    public static class TransmittersGrid
    {
        private static readonly string[] m_astrColumns = { "Frequency Set", "Band [Total]", "Description" };

        /// <summary>
        /// Empties the grid; a grid without columns (not made by a designer) gets the three.
        /// </summary>
        public static void Init(ref GlacialList gl)
        {
            if (gl.Columns.Count == 0)
            {
                foreach (string strColumn in m_astrColumns)
                {
                    GLColumn col = new GLColumn();
                    col.Text = strColumn;
                    col.Width = 135;
                    gl.Columns.Add(col);
                }
            }
            gl.Items.Clear();
            gl.Refresh();
        }

        /// <summary>
        /// Adds a line of text in the first column (a header or a blank separator line).
        /// </summary>
        public static void AppendLine(GlacialList gl, string strText)
        {
            gl.Items.Add(strText);
            gl.Refresh();
        }

        /// <summary>
        /// Lists the frequency set; bAppend adds it below what the grid already shows.
        /// </summary>
        public static void UpdateGridRegularFrequencySet(GlacialList gl, ArrayList aoFreqSet, bool bAppend)
        {
            if (!bAppend)
            {
                gl.Items.Clear();
            }
            AddFrequencies(gl, aoFreqSet, false);
            gl.Refresh();
        }

        /// <summary>
        /// Lists the smart frequency set, classes A, C and D (the frequencies that are used).
        /// </summary>
        public static void UpdateGridSmartFrequencySet(GlacialList gl, bool bAppend)
        {
            if (!bAppend)
            {
                gl.Items.Clear();
            }
            ArrayList aoFreqSet = new ArrayList();
            foreach (ArrayList aoClass in new ArrayList[] { DataGlobals.SmartFreqSet_ClassA, DataGlobals.SmartFreqSet_ClassC, DataGlobals.SmartFreqSet_ClassD })
            {
                if (aoClass != null)
                {
                    aoFreqSet.AddRange(aoClass);
                }
            }
            AddFrequencies(gl, aoFreqSet, true);
            gl.Refresh();
        }

        /// <summary>
        /// Lists the intermod-compatible frequencies found so far, in ascending order, with the
        /// description the regular set gives each.
        /// </summary>
        public static void UpdateGridIntermods(GlacialList gl)
        {
            gl.Items.Clear();
            MyIntDictionary oFreqs = DataGlobals.GrowingListOfIMDCompatibleFrequencies;
            if (oFreqs != null)
            {
                ArrayList aoFreqSet = new ArrayList();
                foreach (long i64FreqHz in oFreqs.GetArray(true))
                {
                    SmartFreq sf = FindFrequency(DataGlobals.RegularFreqSet, i64FreqHz);
                    if (sf == null)
                    {
                        sf = new SmartFreq();
                        sf.m_i64FreqHz = i64FreqHz;
                        sf.m_strDescription = "";
                        AssignChannelBands(sf);
                    }
                    aoFreqSet.Add(sf);
                }
                AddFrequencies(gl, aoFreqSet, false);
            }
            gl.Refresh();
        }

        private static SmartFreq FindFrequency(ArrayList aoFreqSet, long i64FreqHz)
        {
            if (aoFreqSet != null)
            {
                foreach (SmartFreq sf in aoFreqSet)
                {
                    if (sf.m_i64FreqHz == i64FreqHz)
                    {
                        return sf;
                    }
                }
            }
            return null;
        }

        private static void AssignChannelBands(SmartFreq sf)
        {
            for (int j = 0; j < DataGlobals.CountChannelBands; j++)
            {
                ChannelBand band = DataGlobals.OurChannelBands[j];
                if (sf.m_i64FreqHz >= band.StartFreqHz && sf.m_i64FreqHz <= band.EndFreqHz)
                {
                    sf.m_arrWhichChannelBands.Add(j);
                }
            }
        }

        /// <summary>
        /// One line per frequency (per band with channel bands defined); the band column shows
        /// the band's label and how many frequencies of the set fall in it.
        /// </summary>
        private static void AddFrequencies(GlacialList gl, ArrayList aoFreqSet, bool bShowClass)
        {
            if (aoFreqSet == null)
            {
                return;
            }
            Dictionary<int, int> oCountPerBand = new Dictionary<int, int>();
            foreach (SmartFreq sf in aoFreqSet)
            {
                foreach (int iBand in sf.m_arrWhichChannelBands)
                {
                    int iCount;
                    oCountPerBand.TryGetValue(iBand, out iCount);
                    oCountPerBand[iBand] = iCount + 1;
                }
            }

            int iCounter = 1;
            foreach (SmartFreq sf in aoFreqSet)
            {
                string strFreq = String.Format("#{0:d3} {1:0.00000} MHz", iCounter++, sf.m_i64FreqHz / 1000000.0);
                if (bShowClass)
                {
                    strFreq = ClassLetter(sf.m_eWhichClass) + " " + strFreq;
                }
                List<string> astrBands = new List<string>();
                foreach (int iBand in sf.m_arrWhichChannelBands)
                {
                    bool bValid = DataGlobals.OurChannelBands != null && iBand >= 0 && iBand < DataGlobals.OurChannelBands.Length;
                    astrBands.Add(bValid ? String.Format("{0} [{1}]", DataGlobals.OurChannelBands[iBand].Label, oCountPerBand[iBand]) : "- N/A -");
                }
                if (astrBands.Count == 0)
                {
                    astrBands.Add("- N/A -");
                }
                for (int i = 0; i < astrBands.Count; i++)
                {
                    GLItem item = new GLItem();
                    item.SubItems[0].Text = (i == 0) ? strFreq : "";
                    item.SubItems[1].Text = astrBands[i];
                    item.SubItems[2].Text = (i == 0) ? (sf.m_strDescription ?? "") : "";
                    gl.Items.Add(item);
                }
            }
        }

        private static string ClassLetter(WhichClass eClass)
        {
            switch (eClass)
            {
                case WhichClass.eClassA: return "A";
                case WhichClass.eClassB: return "B";
                case WhichClass.eClassC: return "C";
                case WhichClass.eClassD: return "D";
                default: return "?";
            }
        }
    }
}
