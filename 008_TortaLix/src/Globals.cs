/*
 * Provides one lazily created Globals object and a static slot for the object that opened a popup,
 * which any code can read or replace.
 */
using System;

using CalvaTro;
using GridCtrl;
using ChartsNAN;

namespace TortaLix
{
    public sealed class Globals
    {
        private static volatile Globals _Instance;
        private static Object m_oPopupSenderObject = null;
        private static Object syncRoot = new Object();

        // ------------------------------------------------ Methods
        private Globals()
        {
            // Creating the instance clears any popup sender stored before it.
            m_oPopupSenderObject = null;
        }

        public static Globals Instance
        {
            get
            {
                // Double-checked locking: the volatile field and the second test inside the lock
                // mean only one Globals is built across threads.
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                            _Instance = new Globals();
                    }
                }

                return _Instance;
            }
        }

        public static Object PopupSenderObject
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
    }
}
