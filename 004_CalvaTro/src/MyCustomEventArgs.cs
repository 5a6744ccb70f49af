/*
 * Event-argument classes that carry scanner data to handlers. The two classes holding collections
 * copy their input when constructed, so a handler gets a snapshot and not the producer's live
 * buffer.
 */
using System.Collections;

namespace CalvaTro
{
    public class MyEventArgs : System.EventArgs
    {
        public string m_strParam;
        public int m_iParam;

        public MyEventArgs(int iParam, string strParam)
        {
            m_iParam = iParam;
            m_strParam = strParam;
        }
    }

    public class MyEventArgsBssidInfos : System.EventArgs
    {
        public ArrayList m_aoBssidInfos_Delegates;
        public int m_iParam;

        public MyEventArgsBssidInfos(int iParam, ArrayList aoBssidInfos)
        {
            m_iParam = iParam;
            // AddRange copies only references: this list is separate from the source, but the
            // element objects inside it are shared with it.
            m_aoBssidInfos_Delegates = new ArrayList();
            m_aoBssidInfos_Delegates.Clear();
            m_aoBssidInfos_Delegates.AddRange(aoBssidInfos);        // Make a copy because 'aoBssidInfos' is a reference which is updated periodically
        }
    }

    // This version passes an array of ints by value.
    public class MyEventArgsIntArray : System.EventArgs
    {
        public int[] m_aiIntArray;

        public MyEventArgsIntArray(int[] aiIntArray)
        {
            // An empty input gives an empty copy, and a null input throws here.
            m_aiIntArray = new int[aiIntArray.Length];
            aiIntArray.CopyTo(m_aiIntArray, 0);
        }
    }
}
