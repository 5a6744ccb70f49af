/*
 * Holds one frequency band's fixed definition (name, start and end in Hz, description) alongside
 * the fields of a reading (timestamp, strength in dBm, event text, alert flag), all public and set
 * empty by the constructor.
 */
using System;

namespace CalvaTro
{
    /// <summary>
    /// Represents a frequency band that can be monitored.
    /// </summary>
    public class BandInfo
    {
        public string m_strName;
        public Int64 m_i64StartFreqHz;
        public Int64 m_i64EndFreqHz;
        public string m_strDescription;

        /// <summary>
        /// Reading fields start empty or false, so a fresh instance carries no observation.
        /// </summary>
        public string m_strTimestamp;
        public int m_iSignalStrength_dBm;
        public string m_strEvent;
        public bool m_bIsAlert;

        public BandInfo()
        {
            m_strName = "";
            m_i64StartFreqHz = 0;
            m_i64EndFreqHz = 0;
            m_strDescription = "";

            m_strTimestamp = "";
            m_iSignalStrength_dBm = -118;   // -118 = no data
            m_strEvent = "";
            m_bIsAlert = false;
        }
    }
}
