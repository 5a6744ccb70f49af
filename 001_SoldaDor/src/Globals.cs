using System;

using EvvaVel;
using ControlsNAN;
using CalvaTro;

namespace SoldaDor
{
    /// <summary>
    /// Members are static. Instance matters mainly because its first use runs the constructor.
    /// </summary>
    public sealed class Globals
    {
        //--------------------------------------------
        //
        // Constructor:
        //
        private Globals()
        {
            // Everything without an assignment defaults to zero, false, or null.  
            // Where zero, false, or null would not be appropriate then we initialize by hand.

            // You must do this for a singleton pattern.
            m_Authorizor_Value_MainApplication = MyEncryption.AuthorizationResult.Demo;
            m_Authorizor_Value_OptionDC3500 = MyEncryption.AuthorizationResult.Demo;
            // The session parameters object is created only here. DaqSessionParameters therefore
            // reads null until Instance has been accessed or the setter has run.
            m_DaqSessionParameters = new DaqSessionParameters();

            m_oPopupSenderObject = null;
        }

        //--------------------------------------------
        //
        // Singleton Pattern

        /// <remarks>
        /// This implementation of the singleton pattern uses "Double checked locking" to test on a condition 
        ///     and operating only on the basis of its results. 
        /// The logic in the example ensures that the first call creates necessary objects only once 
        ///     and that subsequent calls return the previously created (and stored) resources only.
        ///     
        /// We have to lock on some object and not on the type because other code can lock on type 
        ///     and then the singleton class will not work properly
        ///     
        /// https://msdn.microsoft.com/en-us/library/ff650316.aspx
        /// </remarks>
        public static Globals Instance
        {
            get
            {
                // The lock is taken only while no instance exists. The volatile field keeps a
                // second thread from seeing a partly built object.
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new Globals();
                        }
                    }
                }

                return _Instance;
            }
        }
        private static object syncRoot = new Object();
        private static volatile Globals _Instance;

        //--------------------------------------------

        #region Variables and Properties

        public static MyEncryption.AuthorizationResult Authorizor_Value_MainApplication
        {
            get { return m_Authorizor_Value_MainApplication; }
            set { m_Authorizor_Value_MainApplication = value; }
        }

        public static MyEncryption.AuthorizationResult Authorizor_Value_OptionDC3500
        {
            get { return m_Authorizor_Value_OptionDC3500; }
            set { m_Authorizor_Value_OptionDC3500 = value; }
        }

        #endregion

        #region Static references to commonly used objects.

        // Caution:
        // Here be demons.  
        // It is really tempting to add stuff here.  
        // However, all object globals really should go in their own class.  
        // It's change control and better discipline to limit access to the object in a class.
        // If, however, you just can not resist, please put them here!

        public static DaqSessionParameters DaqSessionParameters
        {
            get
            {
                return m_DaqSessionParameters;
            }
            set
            {
                // The new object is stored before anything is copied. A null value, or arrays
                // shorter than 160 entries, throws part-way through, leaving the new object stored
                // and DataGlobals only partly updated.
                m_DaqSessionParameters = value;

                // Both the full and the ROI point counts take NBuckets.
                DataGlobals.FullPointsPerScan = m_DaqSessionParameters.NBuckets;
                DataGlobals.RoiPointsPerScan = m_DaqSessionParameters.NBuckets;

                DataGlobals.SpectrumTrace_StartFrequency = (float)m_DaqSessionParameters.StartFrequency;
                DataGlobals.SpectrumTrace_EndFrequency = (float)m_DaqSessionParameters.EndFrequency;
                DataGlobals.SpectrumTrace_RoiStartFrequency = (float)m_DaqSessionParameters.RoiStartFrequency;
                DataGlobals.SpectrumTrace_RoiEndFrequency = (float)m_DaqSessionParameters.RoiEndFrequency;

                for (int i = 0; i < 160; ++i)
                {
                    // Values are narrowed to float. Integer Hz values above 16,777,216 are not all
                    // exact. Between 2^31 and 2^32 Hz the step is 256 Hz, so 2,412,000,001 becomes
                    // 2,412,000,000.
                    DataGlobals.MonitoredFrequencies[i].Frequency = (float)m_DaqSessionParameters.MonitoredFrequencies[i];
                }

                for (int i = 0; i < 160; ++i)
                {
                    DataGlobals.MonitoredBands[i].StartFrequency = (float)m_DaqSessionParameters.MonitoredBands_StartHz[i];
                    DataGlobals.MonitoredBands[i].EndFrequency = (float)m_DaqSessionParameters.MonitoredBands_EndHz[i];
                }
            }
        }
        static DaqSessionParameters m_DaqSessionParameters = null;

        public static object PopupSenderObject
        {
            get
            {
                return m_oPopupSenderObject;
            }
            set
            {
                m_oPopupSenderObject = value;
            }
        }
        static object m_oPopupSenderObject = null;

        public static bool HideMaximaAndDeltaTracesByDefault
        {
            get
            {
                return m_bHideMaximaAndDeltaTracesByDefault;
            }
            set
            {
                m_bHideMaximaAndDeltaTracesByDefault = value;
            }
        }
        static bool m_bHideMaximaAndDeltaTracesByDefault = false;

        #endregion

        //--------------------------------------------

        #region Variables

        #region Save / Load variables

        #endregion

        #region App variables

        private static MyEncryption.AuthorizationResult m_Authorizor_Value_MainApplication = MyEncryption.AuthorizationResult.Demo;
        /// <summary>
        /// The field initializers already give Demo, and the constructor sets Demo again, so both
        /// licence values read Demo until they are set.
        /// </summary>
        private static MyEncryption.AuthorizationResult m_Authorizor_Value_OptionDC3500 = MyEncryption.AuthorizationResult.Demo;

        #endregion

        #region Calculated

        #endregion

        #endregion
    }
}
