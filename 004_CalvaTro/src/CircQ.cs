/*
 * Keeps the most recent float arrays (sweeps) in a fixed-size ring and overwrites the oldest once
 * it is full. Add copies each incoming array into a fresh slot at the write position, then
 * advances that position and wraps it to zero. The count grows with each add until it reaches the
 * capacity. Both readers copy stored arrays into one reused shadow array and return that same
 * array, so the next read overwrites what a caller holds. Changing MaxSamples reallocates all
 * storage and discards every sample.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace CalvaTro
{
    [Serializable]
    public class CircQ
    {
        /// <summary>
        /// Capacity of the ring; each of the three arrays below is allocated with exactly this
        /// length.
        /// </summary>
        private int m_iMaxSamples = CircQ.MAX_SWEEPS;
        public int MaxSamples
        {
            get { return m_iMaxSamples; }
            set
            {
                m_iMaxSamples = value;
                // Reallocating and then calling Reset drops all stored sweeps, and the count and
                // write position restart at zero.
                m_aoSamples = new Object[m_iMaxSamples];
                m_aoShadow = new Object[m_iMaxSamples];
                m_aoSamples_In_Order = new object[m_iMaxSamples];
                Reset();
            }
        }

        public const int MAX_SWEEPS = 1000;
        private int m_iCount;				// Current number of elements in the circular queue
        private int m_iNextPos;				// The position to insert the next object at

        private Object[] m_aoSamples;
        /// <summary>
        /// Holds copies that are handed back to callers, so a caller never receives the stored
        /// arrays themselves; the same slots are reused on every read.
        /// </summary>
        private Object[] m_aoShadow;
        /// <summary>
        /// Scratch array of references to the stored sweeps in newest-first order, filled by
        /// GetSamplesInOrder before they are copied into the shadow.
        /// </summary>
        private Object[] m_aoSamples_In_Order;

        public CircQ()
        {
            m_iMaxSamples = MAX_SWEEPS;
            m_iCount = 0;
            m_iNextPos = 0;
            m_aoSamples = new Object[MAX_SWEEPS];
            m_aoShadow = new Object[MAX_SWEEPS];
            m_aoSamples_In_Order = new object[MAX_SWEEPS];
            Reset();
        }

        public CircQ(int iMaxElems)
        {
            m_iMaxSamples = iMaxElems;
            m_iCount = 0;
            m_iNextPos = 0;
            m_aoSamples = new Object[m_iMaxSamples];
            m_aoShadow = new Object[m_iMaxSamples];
            m_aoSamples_In_Order = new object[m_iMaxSamples];
            Reset();
        }

        public void Reset()
        {
            m_iCount = 0;
            m_iNextPos = 0;

            for (int ii = 0; ii < m_iMaxSamples; ii++)
            {
                m_aoSamples[ii] = null;
                m_aoShadow[ii] = null;
                m_aoSamples_In_Order[ii] = null;
            }
        }

        public void SanityCheck()
        {
        }

        public void Add(float[] newobj)
        {
            if ((m_aoSamples == null) || (m_aoShadow == null))
            {
                return;
            }
            // newobj must not be null, since its Length is read here to size the slot.
            m_aoSamples[m_iNextPos] = new float[newobj.Length];
            // The shadow slot at the same index is sized to match, so a later GetSamples can copy
            // into it without resizing.
            m_aoShadow[m_iNextPos] = new float[newobj.Length];

            if ((m_aoSamples[m_iNextPos]) == null)
            {
                return;
            }
            // A copy is stored, so later changes to the caller's array do not reach the queue.
            newobj.CopyTo((float[])m_aoSamples[m_iNextPos],0);

            SanityCheck();
            m_iNextPos++;				// Point to next position in array
            // Example with capacity 3: the first three adds leave the count at 1, 2 and 3, and the
            // third also wraps the write position to 0. From then on the count stays 3 while each
            // add overwrites the oldest slot.
            if (m_iCount < m_iMaxSamples)
            {
                m_iCount = m_iNextPos;	// Count never gets less
            }
            if (m_iNextPos >= m_iMaxSamples)
            {
                m_iNextPos = 0;
                m_iCount = m_iMaxSamples;
            }
            SanityCheck();
        } // Method Add

        /// <summary>
        /// Returns sweeps in storage order, not age order, so once the ring has wrapped, index 0
        /// need not be the oldest. Only the first GetCount entries are refreshed; the rest of the
        /// returned array is left as it was.
        /// </summary>
        public Object[] GetSamples()
        {
            SanityCheck();
            int iCount = GetCount();
            for (int ii = 0; ii < iCount; ii++)
            {
                // Add has written every slot below the count, so both casts find arrays here.
                if (((float[])m_aoShadow[ii]).Length != ((float[])m_aoSamples[ii]).Length)
                {
                    m_aoShadow[ii] = new float[((float[])m_aoSamples[ii]).Length];
                }
                ((float[])m_aoSamples[ii]).CopyTo((float[])m_aoShadow[ii],0);
            }
            return m_aoShadow;
        } // method GetSamples

        public int GetCount()
        {
            SanityCheck();
            return m_iCount;
        } // Method GetCount

        public Object[] GetSamplesInOrder()
        {
            SanityCheck();
            try
            {
                int iCount = GetCount();
                // Starts at the newest sweep, one before the write position, and walks backwards
                // so that index 0 of the result is the newest. Example with capacity 3 after four
                // adds: the write position is 1, so slots 0, 2 and 1 are read in that order.
                int kk = m_iNextPos - 1;
                for (int ii = 0; ii < iCount; ii++)
                {
                    if (kk < 0)
                    {
                        kk = (m_iMaxSamples - 1);
                    }
                    m_aoSamples_In_Order[ii] = m_aoSamples[kk];

                    kk--;
                }

                // Now Lets Copy this to the shadow array
                for (int ii = 0; ii < iCount; ii++)
                {
                    // A sweep can land at a shadow index that was sized for one of another length,
                    // so the shadow slot is resized to match before copying into it.
                    if( ((float[])m_aoShadow[ii]).Length != ((float[])m_aoSamples_In_Order[ii]).Length)
                    {
                        m_aoShadow[ii] = new float[((float[])m_aoSamples_In_Order[ii]).Length];
                    }
                    (((float[])m_aoSamples_In_Order[ii])).CopyTo((float[])m_aoShadow[ii],0);
                }
            }
            catch (System.Exception xx)
            {
                // A failure is only logged, and the shadow array is still returned with whatever
                // entries were copied before it.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(xx.Message.ToString());
            }
            SanityCheck();
            return m_aoShadow;
        } // method GetSamplesInOrder
    } // End of Class

}
