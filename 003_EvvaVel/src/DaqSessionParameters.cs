/*
 * Holds the settings for one session: a bucket count, a start and end frequency, a second start
 * and end pair for a region of interest, and three fixed-capacity arrays for monitored frequencies
 * and band edges. Every member is a plain get/set property with no validation, so any range or
 * ordering rules between these values must be kept by callers.
 */
namespace EvvaVel
{
    public class DaqSessionParameters
    {
        private int m_iNBuckets;
        private long m_iStartFrequency;
        private long m_iEndFrequency;
        private long m_iRoiStartFrequency;
        private long m_iRoiEndFrequency;
        private long[] m_aiMonitoredFrequencies;
        private long[] m_aiMonitoredBands_StartHz;
        private long[] m_aiMonitoredBands_EndHz;
        /// <summary>
        /// Field initializers run before the constructor body, so both capacities are already 160
        /// when the arrays are created, and the band start and end arrays get equal lengths.
        /// </summary>
        private int m_iMaxMonitoredFrequencies = 160;
        private int m_iMaxMonitoredBands = 160;
        
        public DaqSessionParameters()
        {
            // Nothing has assigned the arrays yet, so each null check passes and every array
            // starts zero-filled.
            if (m_aiMonitoredFrequencies == null)
                m_aiMonitoredFrequencies = new long[m_iMaxMonitoredFrequencies];
            if (m_aiMonitoredBands_StartHz == null)
                m_aiMonitoredBands_StartHz = new long[m_iMaxMonitoredBands];
            if (m_aiMonitoredBands_EndHz == null)
                m_aiMonitoredBands_EndHz = new long[m_iMaxMonitoredBands];
        }
        
        public int NBuckets
        {
            get { return m_iNBuckets; }
            set { m_iNBuckets = value; }
        }
        public long StartFrequency
        {
            get { return m_iStartFrequency; }
            set { m_iStartFrequency = value; }
        }
        public long EndFrequency
        {
            get { return m_iEndFrequency; }
            set { m_iEndFrequency = value; }
        }
        public long RoiStartFrequency
        {
            get { return m_iRoiStartFrequency; }
            set { m_iRoiStartFrequency = value; }
        }
        public long RoiEndFrequency
        {
            get { return m_iRoiEndFrequency; }
            set { m_iRoiEndFrequency = value; }
        }
        /// <summary>
        /// The getter returns the stored array itself, so writes through it change this object's
        /// data; the setter accepts any array, including null or one of another length, without
        /// comparing it with the Max properties.
        /// </summary>
        public long[] MonitoredFrequencies
        {
            get { return m_aiMonitoredFrequencies; }
            set { m_aiMonitoredFrequencies = value; }
        }
        public long[] MonitoredBands_StartHz
        {
            get { return m_aiMonitoredBands_StartHz; }
            set { m_aiMonitoredBands_StartHz = value; }
        }
        public long[] MonitoredBands_EndHz
        {
            get { return m_aiMonitoredBands_EndHz; }
            set { m_aiMonitoredBands_EndHz = value; }
        }
        /// <summary>
        /// Changing either capacity after construction does not resize the existing arrays; only
        /// the reported value changes.
        /// </summary>
        public int MaxMonitoredFrequencies
        {
            get { return m_iMaxMonitoredFrequencies; }
            set { m_iMaxMonitoredFrequencies = value; }
        }
        public int MaxMonitoredBands
        {
            get { return m_iMaxMonitoredBands; }
            set { m_iMaxMonitoredBands = value; }
        }
    }
}
