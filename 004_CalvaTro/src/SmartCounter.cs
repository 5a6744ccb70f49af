/*
 * Counts events and lets a poller ask, once per poll, whether the count rose since its previous
 * poll.
 */
namespace CalvaTro
{
    public class SmartCounter
    {
        private int m_iPrevCount;
        private int m_iCount;

        //-------------------
        public int Count
        {
            get
            {
                return m_iCount;
            }
            set
            {
                m_iCount = value;
            }
        }


        //--------------------------
        public SmartCounter()
        {
            Reset();

        }


        //--------------------------
        public void Reset()
        {
            m_iCount = 0;
            m_iPrevCount = 0;

        }


        //---------------------------
        public void Increment()
        {
            m_iCount++;
        }

        //----------------------------
        public bool HasChanged()
        {

            // Either branch syncs the previous value, so each rise is reported once: count 3 after
            // prev 1 gives true, then false until it grows; setting Count down to 2 gives false
            // and makes 3 count as a rise again.
            if (this.m_iCount > this.m_iPrevCount)
            {
                this.m_iPrevCount = this.m_iCount;
                return true;
            }
            else
            {
                this.m_iPrevCount = this.m_iCount;
                return false;
            }

        }
    }   // end class 
}   // end namespace
