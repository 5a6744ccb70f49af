using System;
using System.Collections;

using CalvaTro;

namespace TortaLix
{
    /// <summary>
    /// Order of a smart frequency class: fewest intermod collisions first when
    /// CtlMainIMD.RankFrequenciesByIntermodCollisions is set, else (and on equal counts) by
    /// ascending frequency.
    /// </summary>
    public class mySmartFreqComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            SmartFreq sfX = (SmartFreq)x;
            SmartFreq sfY = (SmartFreq)y;
            if (CtlMainIMD.RankFrequenciesByIntermodCollisions && sfX.m_iCount_TotalIntermodCollisions != sfY.m_iCount_TotalIntermodCollisions)
            {
                return sfX.m_iCount_TotalIntermodCollisions.CompareTo(sfY.m_iCount_TotalIntermodCollisions);
            }
            return sfX.m_i64FreqHz.CompareTo(sfY.m_i64FreqHz);
        }
    }
}
