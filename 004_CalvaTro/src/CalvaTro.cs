/*
 * Holds data types and small keyed collections for a frequency-planning tool. Two comparers order
 * BssidInfo records strongest-first. Plain holder classes carry reserved, excluded, lockout, DTV,
 * white-space and channel-band frequencies, with -1 or 0 marking unset. MyIntDictionary keeps
 * Int64 frequencies as keys of a SortableDictionary, with a bool value that marks a user-reserved
 * entry. Its positional operations (GetAt, GetNextAndRemove, NextGreaterThanOrEqual) follow the
 * dictionary's enumeration order, which SortByKey rebuilds by clearing and re-adding the pairs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Net.NetworkInformation;
using ComponentFactory.Krypton.Toolkit;
using System.Net.Sockets;

namespace CalvaTro
{
    public class BssidInfoComparer_Signal : IComparer
    {
        /// <summary>
        /// Returns 1 when a is weaker, so a sort puts the strongest signal first; for example -40
        /// against -70 returns -1, placing -40 ahead. If either value fails to parse as an int, the
        /// pair is reported equal with 0.
        /// </summary>
        int IComparer.Compare(Object a, Object b)
        {
            int iAVal, iBVal;

            BssidInfo bi_A = (BssidInfo)a;
            BssidInfo bi_B = (BssidInfo)b;

            iAVal = 0;
            iBVal = 0;

            // Signal_dBm passes through ToString, so any value whose text is a whole number works;
            // text such as "-40.5" fails the parse and makes the pair compare equal.
            if (Int32.TryParse(bi_A.Signal_dBm.ToString(), out iAVal) == false)
            {
                return 0;
            }
            if (Int32.TryParse(bi_B.Signal_dBm.ToString(), out iBVal) == false)
            {
                return 0;
            }

            if (iAVal < iBVal)
            {
                return 1;
            }
            else if (iAVal > iBVal)
            {
                return -1;
            }
            return 0;
        }
    }


    public class BssidInfoComparer_RssiSnapshot : IComparer
    {
        /// <summary>
        /// Sorts descending by snapshot percent, so 80 comes before 35. Unlike the signal comparer,
        /// this one uses Convert.ToInt32, so non-numeric text throws FormatException instead of
        /// yielding 0.
        /// </summary>
        int IComparer.Compare(Object a, Object b)
        {
            int iAVal, iBVal;

            BssidInfo bi_A = (BssidInfo)a;
            BssidInfo bi_B = (BssidInfo)b;

            iAVal = Convert.ToInt32(bi_A.RssiSnapshotPercent.ToString());
            iBVal = Convert.ToInt32(bi_B.RssiSnapshotPercent.ToString());

            if (iAVal < iBVal)
            {
                return 1;
            }
            else if (iAVal > iBVal)
            {
                return -1;
            }
            return 0;
        }
    }


    /// <summary>
    /// Holds a frequency in both Hz and MHz form; nothing here keeps the two in step.
    /// MyIntDictionary.IsReservedFrequency matches on i64FreqHz alone, by exact equality.
    /// </summary>
    public class ReservedFreq
    {
        public Int64 i64FreqHz;
        public decimal decFreqMHz;
        public string strDescription;
        public bool bIsConflicted;
        public bool bIsUsed;
        public ReservedFreq()
        {
            i64FreqHz = 0;
            decFreqMHz = 0;
            strDescription = "";
            bIsConflicted = false;
            bIsUsed = false;
        }
    }


    public class ExcludedFreq
    {
        public Int64 i64FreqHz;
        public decimal decFreqMHz;
        public ExcludedFreq()
        {
            i64FreqHz = 0;
            decFreqMHz = 0;
        }
    }


    public class LockoutRange
    {
        /// <summary>
        /// -1 marks a range whose bounds have not been set.
        /// </summary>
        public decimal StartFreqMHz = (decimal)-1;
        public decimal EndFreqMHz = (decimal)-1;
        public LockoutRange() { }
    }


    public class DTVChannel
    {
        public decimal StartFreqMHz = (decimal)-1;
        public decimal EndFreqMHz = (decimal)-1;
        public int WhichChannel = -1;
        /// <summary>
        /// Uses iChannel directly as an index into both DataGlobals edge arrays, so it must be a
        /// valid index for each; the edges are then cast to decimal.
        /// </summary>
        public DTVChannel(int iChannel)
        {
            WhichChannel = iChannel;
            StartFreqMHz = (decimal)DataGlobals.DTVChannels_LowEdgeMHz[iChannel];
            EndFreqMHz = (decimal)DataGlobals.DTVChannels_UpperEdgeMHz[iChannel];
        }
    }


    public class WhiteSpaceRegion
    {
        public Int64 StartFreqHz;
        public Int64 EndFreqHz;
        public WhiteSpaceRegion()
        {
            StartFreqHz = 0;
            EndFreqHz = 0;
        }
    }


    public class ChannelBand
    {
        public Int64 StartFreqHz;
        public Int64 EndFreqHz;
        public string Label;
        public ChannelBand()
        {
            StartFreqHz = 0;
            EndFreqHz = 0;
            Label = "";
        }
    }


    /// <summary>
    /// A freshly built instance uses -1 for an unset frequency and zero for each intermod collision
    /// count. The total count, the radius and the description are left at their type defaults.
    /// </summary>
    public class SmartFreq
    {
        public Int64 m_i64FreqHz;
        public WhichClass m_eWhichClass;
        public int m_iCount_Collisions_2Tx5th;
        public int m_iCount_Collisions_3Tx3rd;
        public int m_iCount_Collisions_2Tx3rd;
        public int m_iCount_TotalIntermodCollisions;
        public int m_iRadius_IntermodCollisions;
        public string m_strDescription;
        public ArrayList m_arrWhichChannelBands;
        public bool m_bIsReservedFrequency;
        public bool m_bIsReservedConflicted;
        public SmartFreq()
        {
            m_i64FreqHz = -1;
            m_eWhichClass = WhichClass.eUnknown;
            m_bIsReservedFrequency = false;
            m_bIsReservedConflicted = false;
            m_iCount_Collisions_2Tx5th = 0;
            m_iCount_Collisions_3Tx3rd = 0;
            m_iCount_Collisions_2Tx3rd = 0;
            m_arrWhichChannelBands = new ArrayList();
            m_arrWhichChannelBands.Clear();
        }
    }


    /// <summary>
    /// A set of Int64 keys where each key carries a flag. True means the key is a reserved
    /// frequency, and RemoveWithin must skip it.
    /// </summary>
    public class MyIntDictionary
    {
        private SortableDictionary<Int64, bool> m_Elems;
        private Int64[] m_ai64UnsortedVals;
        private Int64[] m_ai64SortedVals;
        public MyIntDictionary()
        {
            m_Elems = new SortableDictionary<Int64, bool>();
            m_Elems.Clear();
        }

        public void Clear() { m_Elems.Clear(); }
        public void Sort(bool bAscending) { m_Elems.SortByKey(bAscending); }

        /// <summary>
        /// Duplicates are ignored. A key added this way gets the flag false.
        /// </summary>
        public void Add(Int64 ai64Val)
        {
            bool bFound = false;
            if (m_Elems.TryGetValue(ai64Val, out bFound) == false)
            {
                m_Elems.Add(ai64Val, false);
            }
        }
        /// <summary>
        /// If the key already exists, the existing flag is kept, so re-adding with true does not
        /// promote a non-reserved entry.
        /// </summary>
        public void Add(Int64 ai64Val, bool bIsReservedFrequency)
        {
            bool bFound = false;
            if (m_Elems.TryGetValue(ai64Val, out bFound) == false)
            {
                m_Elems.Add(ai64Val, bIsReservedFrequency);
            }
        }

        /// <summary>
        /// Copies the keys into a new array on each call. The sorted path always sorts ascending,
        /// whatever direction Sort last used. The unsorted path gives the dictionary's current
        /// enumeration order.
        /// </summary>
        public Int64[] GetArray(bool bSorted)
        {
            if (bSorted == true)
            {
                m_ai64SortedVals = new Int64[m_Elems.Count];
                m_Elems.Keys.CopyTo(m_ai64SortedVals, 0);
                Array.Sort(m_ai64SortedVals);
                return m_ai64SortedVals;
            }
            else
            {
                m_ai64UnsortedVals = new Int64[m_Elems.Count];
                m_Elems.Keys.CopyTo(m_ai64UnsortedVals, 0);
                return m_ai64UnsortedVals;
            }
        }

        /// <summary>
        /// Walks the keys linearly and returns -1 for a negative or too-large index.
        /// </summary>
        public Int64 GetAt(int iIndex)
        {
            int iCtr = 0;
            foreach (Int64 ai64Val in m_Elems.Keys)
            {
                if (iCtr == iIndex)
                {
                    return ai64Val;
                }
                iCtr++;
            }
            return -1;
        }


        // Retrieves the first key fed to it, removes that first key from the dictionary,
        // and then returns the removed 1st key.
        //
        public Int64 GetNextAndRemove()
        {
            if (Count() < 1)
            {
                return -1;
            }
            // Takes the first key in enumeration order, which is the smallest after Sort(true). It
            // removes that key and returns at once, so the enumerator is never advanced after the
            // change.
            foreach (Int64 ai64Val in m_Elems.Keys)
            {
                m_Elems.Remove(ai64Val);
                return ai64Val;
            }
            return -1;
        }


        /// <summary>
        /// Only presence matters here; the reserved flag stored with the key is not consulted.
        /// </summary>
        public bool Lookup(Int64 ai64Candidate)
        {
            bool bFound;
            if (m_Elems.TryGetValue(ai64Candidate, out bFound))
            {
                return true;
            }
            return false;
        }

        public bool Remove(Int64 ai64Val)
        {
            bool bFound;
            if (m_Elems.TryGetValue(ai64Val, out bFound))
            {
                m_Elems.Remove(ai64Val);
                return true;
            }
            return false;
        }
        public int Count()
        {
            return m_Elems.Count;
        }

        /// <summary>
        /// Both bounds are inclusive, so the range 100 to 200 matches keys of exactly 100 or 200.
        /// Every key is scanned, because no order is assumed.
        /// </summary>
        public bool ExistsBetween(Int64 i64Val1, Int64 i64Val2)
        {
            foreach (Int64 ai64Val in m_Elems.Keys)
            {
                if (ai64Val >= i64Val1 && ai64Val <= i64Val2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Re-sorts the whole dictionary on each call, then returns the first key at or above
        /// i64Val, or -1 if none. For example, keys {300,100,200} with i64Val 150 return 200.
        /// </summary>
        public Int64 NextGreaterThanOrEqual(Int64 i64Val)
        {
            Sort(true);
            foreach (Int64 ai64Val in m_Elems.Keys)
            {
                if (ai64Val >= i64Val)
                {
                    return ai64Val;
                }
            }
            return -1;
        }

        /// <summary>
        /// Checks the global DataGlobals.ReservedFrequencies list rather than the flags stored in
        /// this dictionary.
        /// </summary>
        public bool IsReservedFrequency(Int64 i64FreqHz)
        {
            if (DataGlobals.ReservedFrequencies.Count < 1)
            {
                return false;
            }
            foreach (ReservedFreq rfq in DataGlobals.ReservedFrequencies)
            {
                if (rfq.i64FreqHz == i64FreqHz)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the key itself and every non-reserved key closer than i64Within to it, and
        /// returns how many were removed. With key 1000 and within 25, 976 goes
        /// (976+25=1001&gt;1000) but 975 stays (1000 is not &gt;1000); likewise 1024 goes and 1025
        /// stays.
        /// </summary>
        public int RemoveWithin(Int64 i64Key, Int64 i64Within)
        {
            int iRetval = 0;
            List<Int64> lstElementsToRemove = new List<Int64>();

            // Matches are collected first and removed in a second loop, so the key collection is
            // not altered while it is being enumerated.
            foreach (Int64 ai64Val in m_Elems.Keys)
            {
                // Never remove a user-reserved frequency.
                if (m_Elems[ai64Val] == true)
                {
                    continue;
                }
                else if (ai64Val == i64Key)
                {
                    // It's on the list. Flag it for deletion.
                    lstElementsToRemove.Add(ai64Val);
                    continue;
                }
                else if (ai64Val < i64Key)
                {
                    if (ai64Val + i64Within > i64Key)
                    {
                        lstElementsToRemove.Add(ai64Val);
                        continue;
                    }
                }
                else if (ai64Val > i64Key)
                {
                    if (i64Key + i64Within > ai64Val)
                    {
                        lstElementsToRemove.Add(ai64Val);
                        continue;
                    }
                }
            }
            foreach (Int64 aa in lstElementsToRemove)
            {
                m_Elems.Remove(aa);
                iRetval++;
            }
            return iRetval;
        }

        /// <summary>
        /// Removes keys in the inclusive range from i64StartVal to i64EndVal and returns the count
        /// removed.
        /// </summary>
        public int RemoveRegion(Int64 i64StartVal, Int64 i64EndVal)
        {
            int iRetval = 0;

            Sort(true);

            List<Int64> lstElementsToRemove = new List<Int64>();

            foreach (Int64 ai64Val in m_Elems.Keys)
            {
                if (ai64Val >= i64StartVal && ai64Val <= i64EndVal)
                {
                    lstElementsToRemove.Add(ai64Val);
                    continue;
                }
            }
            foreach (Int64 aa in lstElementsToRemove)
            {
                m_Elems.Remove(aa);
                iRetval++;
            }
            return iRetval;
        }

        /// <summary>
        /// Inclusive: a key equal to i64Val is removed too. Returns the number of keys dropped.
        /// </summary>
        public int RemoveLessThanOrEqual(Int64 i64Val)
        {
            int iRetval = 0;

            Sort(true);

            List<Int64> lstElementsToRemove = new List<Int64>();

            foreach (Int64 ai64Val in m_Elems.Keys)
            {
                if (ai64Val <= i64Val)
                {
                    lstElementsToRemove.Add(ai64Val);
                    continue;
                }
            }
            foreach (Int64 aa in lstElementsToRemove)
            {
                m_Elems.Remove(aa);
                iRetval++;
            }
            return iRetval;
        }
    }


    /// <summary>
    /// A Dictionary that is "sorted" by copying its pairs out, sorting them, clearing itself and
    /// adding them back. Callers that iterate afterwards rely on enumeration following the order of
    /// those fresh adds.
    /// </summary>
    public class SortableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
        where TKey : IComparable<TKey>
        where TValue : IComparable<TValue>
    {
        public void SortByKey() { SortByKey(true); }
        public void SortByKey(bool ascending)
        {
            TKey[] keys = new TKey[this.Count];
            TValue[] values = new TValue[this.Count];
            this.Keys.CopyTo(keys, 0);
            this.Values.CopyTo(values, 0);
            // The two-array overload sorts keys and moves each value with its key, keeping the
            // pairs aligned.
            Array.Sort<TKey, TValue>(keys, values);
            if (!ascending)
            {
                // Both arrays are reversed together so each key stays paired with its value.
                Array.Reverse(keys);
                Array.Reverse(values);
            }
            this.Clear();
            for (int i = 0; i < keys.Length; i++)
                this.Add(keys[i], values[i]);
        }

        public void SortByValue() { SortByValue(true); }
        public void SortByValue(bool ascending)
        {
            TKey[] keys = new TKey[this.Count];
            TValue[] values = new TValue[this.Count];
            this.Keys.CopyTo(keys, 0);
            this.Values.CopyTo(values, 0);
            // Sorts by value, carrying keys along. Array.Sort is not stable, so keys that share a
            // value may come out in any relative order.
            Array.Sort<TValue, TKey>(values, keys);
            if (!ascending)
            {
                Array.Reverse(keys);
                Array.Reverse(values);
            }
            this.Clear();
            for (int i = 0; i < keys.Length; i++)
                this.Add(keys[i], values[i]);
        }
    }

    public class MyStringDictionary
    {
        private Dictionary<string, bool> m_Elems;
        private string[] m_astrKeys;
        public MyStringDictionary()
        {
            m_Elems = new Dictionary<string, bool>();
            m_Elems.Clear();
        }

        public void Clear() { m_Elems.Clear(); }
        /// <summary>
        /// Duplicate keys are ignored. A null key makes TryGetValue throw ArgumentNullException.
        /// </summary>
        public void Add(string strKey)
        {
            bool bFound = true;
            if (m_Elems.TryGetValue(strKey, out bFound) == false)
            {
                m_Elems.Add(strKey, bFound);
            }
        }
        public bool Lookup(string strKey)
        {
            bool bFound = true;
            if (m_Elems.TryGetValue(strKey, out bFound))
            {
                return true;
            }
            return false;
        }
        public void Remove(string strKey)
        {
            bool bFound = true;
            if (m_Elems.TryGetValue(strKey, out bFound))
            {
                m_Elems.Remove(strKey);
            }
        }
        public int Count()
        {
            return m_Elems.Count;
        }
        /// <summary>
        /// Returns a snapshot of the keys; later Add or Remove calls do not change an array already
        /// returned.
        /// </summary>
        public string[] GetArray()
        {
            m_astrKeys = new string[m_Elems.Count];
            m_Elems.Keys.CopyTo(m_astrKeys, 0);
            return m_astrKeys;
        }
    }


    public class IntermodProduct
    {
        /// <summary>
        /// -1 and IMD_Unknown mark fields not yet filled. Reset restores all of them, so one
        /// instance can be reused.
        /// </summary>
        public TypeOfIntermod m_eType = TypeOfIntermod.IMD_Unknown;
        public Int64 m_i64Candidate = -1;
        public Int64 m_i64f1 = -1;
        public Int64 m_i64f2 = -1;
        public Int64 m_i64f3 = -1;
        public Int64 m_i64VictimFreq = -1;
        public Int64 m_i64IntmodProduct = -1;
        public Int64 m_i64Delta = -1;
        public IntermodProduct()
        {
            Reset();
        }
        public void Reset()
        {
            m_eType = TypeOfIntermod.IMD_Unknown;
            m_i64Candidate = -1;
            m_i64f1 = -1;
            m_i64f2 = -1;
            m_i64f3 = -1;
            m_i64VictimFreq = -1;
            m_i64IntmodProduct = -1;
            m_i64Delta = -1;
        }
    }


    public class MyIntermodProductDictionary
    {
        private Dictionary<int, IntermodProduct> m_Elems;
        private IntermodProduct[] m_aIntermodProducts;
        public MyIntermodProductDictionary()
        {
            m_Elems = new Dictionary<int, IntermodProduct>();
            m_Elems.Clear();
        }
        public void Clear() { m_Elems.Clear(); }
        /// <summary>
        /// Only the first product stored under a key is kept; later Adds for that key are ignored.
        /// The reference itself is stored, so later changes to oProd are visible through the
        /// dictionary.
        /// </summary>
        public void Add(int iKey, IntermodProduct oProd)
        {
            IntermodProduct o_Chk = new IntermodProduct();
            if (m_Elems.TryGetValue(iKey, out o_Chk) == false)
            {
                m_Elems.Add(iKey, oProd);
            }
        }
        public bool Lookup(int iKey)
        {
            IntermodProduct o_Chk = new IntermodProduct();
            if (m_Elems.TryGetValue(iKey, out o_Chk))
            {
                return true;
            }
            return false;
        }
        public void Remove(int iKey)
        {
            IntermodProduct o_Chk = new IntermodProduct();
            if (m_Elems.TryGetValue(iKey, out o_Chk))
            {
                m_Elems.Remove(iKey);
            }
        }
        public int Count()
        {
            return m_Elems.Count;
        }
        /// <summary>
        /// Copies the stored references in enumeration order. The array holds the same
        /// IntermodProduct objects, not copies of them.
        /// </summary>
        public IntermodProduct[] GetArray()
        {
            m_aIntermodProducts = new IntermodProduct[m_Elems.Count];
            m_Elems.Values.CopyTo(m_aIntermodProducts, 0);
            return m_aIntermodProducts;
        }
    }
}
