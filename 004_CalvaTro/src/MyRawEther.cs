/*
 * Opens the Rawether NDIS protocol driver once, through a lazily built singleton, and hands the
 * driver out only after the constructor has found it and confirmed it has adapters. Callers touch
 * Instance first, which runs the private constructor under a lock; the constructor records success
 * in the shared static flag, and NdisDriver reads that flag before returning the driver. Failures
 * are reported with a message box or a trace assertion rather than an exception, so callers check
 * IsAllOkay or a null NdisDriver.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Net.NetworkInformation;
using VellaTra.Rawether.Drivers;
using VellaTra.Rawether.Exceptions;

namespace CalvaTro
{
    public sealed class MyRawEther
    {
    //------------------------------------------
    static volatile MyRawEther _Instance;
    static DriverObject m_ndisDriver = null;
    static bool m_bIsAllOkay = false;
    static object syncRoot = new Object();

    //-------------------------
        public static DriverObject NdisDriver { 		get { 
            // Returns null until the flag is true, even when m_ndisDriver already holds a driver,
            // as it does after the adapter check fails.
            if (m_bIsAllOkay == false)
                return null;
            return m_ndisDriver; 
        } 
    }


        //-------------------------
        public static bool IsAllOkay
        {
            get
            {
                return m_bIsAllOkay;
            }
            // The setter is public, so any caller can change what NdisDriver returns.
            set
            {
                m_bIsAllOkay = value;
            }
        }


    //-------------------------
    //
    // Make sure always to refer to this object instance
    //
    //------------------------- 
        public static MyRawEther Instance
        {
            get
            {
                //
                // We are using the "double-Checked Locking" to reduce the overhead
                if (_Instance == null)
                {
                    // The lock plus the second null check mean only one thread runs the
                    // constructor; volatile makes the assigned instance visible to the unlocked
                    // first check.
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                            _Instance = new MyRawEther();
                    }
                }

                return _Instance;
            }
        }


        //----------------------------------------
        /// <summary>
        /// Open NIC driver
        /// Note: This constructor is set to private, so the
        ///       driver can't be opened twice
        /// </summary>
        MyRawEther()
        {
            StringBuilder strBuilder = new StringBuilder();
            try
            {
                if (null == ThisAssembly.Instance)
                {
                    Trace.Assert(false);
                    return;
                }

                // Skipped by the early return above, while the finally block still writes the end
                // message.
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "Begin: MyRawEther contructor");

                /////////////////////
                m_bIsAllOkay = false;
                m_ndisDriver = null;

                try
                {
                    // A DriverNotPresent thrown here is turned into a message box, leaving the
                    // flag false and the singleton built without a driver.
                    m_ndisDriver = new PcaMprProtDriver();
                }
                catch (DriverNotPresent)
                {
                    // generate message box and exit
                    Helpers.InternalErrorMB("Rawether NDIS protocol driver is not present." +
                        "\nThis might be caused by one of the following conditions:" +
                        "\n\n(a)If you did not have administrative privileges when this application was first installed, " +
                        "then the NDIS protocol drivers might not have been installed in the System32\\Drivers directory." +
                        "\n(b)If you are running this application on Windows Vista 64-bit then that could be the source of the error -- " +
                        "our software drivers only work with 32-bit versions of Windows operating systems." +
                        "\n\nWe apologize for the inconvenience...\n");
                    return;
                }



                if (false == m_ndisDriver.HasAdapters)
                {
                    Helpers.InternalErrorMB(m_ndisDriver.Description + "does not have a protocol interface");
                    return;
                }

                strBuilder.Append("Using ");
                strBuilder.Append(m_ndisDriver.Description);
                strBuilder.Append(" Version ");
                strBuilder.Append(m_ndisDriver.Version);

                // Set only after both checks pass; every early return above leaves it false.
                IsAllOkay = true;

            }
            catch (System.Exception)
            {

                Trace.Assert(false);
            }
            finally
            {
                DebugLogger.WriteToLogEx(ThisAssembly.ModuleName, "End: MyRawEther contructor");
            }
            return;
        }
    }   // end class


}   // end namespace
