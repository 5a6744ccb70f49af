// Stand-in for the Rawether NDIS protocol driver library (VellaTra.Rawether.*, VellaTra.Ndis),
// a device driver. Plain: the Windows NDIS protocol driver cannot be present on this host, so
// opening it throws DriverNotPresent, as the callers (004 MyRawEther) expect when it is missing.
// Written from the callers in 003_EvvaVel and 004_CalvaTro only.
using System;
using System.Collections;
using VellaTra.Ndis;
using VellaTra.Rawether.Adapters;
using VellaTra.Rawether.Exceptions;

namespace VellaTra.Rawether
{
    public class BindingName
    {
        public string InstanceName = "";
        public string DeviceName = "";
    }
}

namespace VellaTra.Rawether.Exceptions
{
    public class DriverNotPresent : Exception
    {
        public DriverNotPresent(string strMessage) : base(strMessage)
        {
        }
    }

    public class OpenAdapterFailedException : Exception
    {
        public OpenAdapterFailedException(string strMessage) : base(strMessage)
        {
        }
    }
}

namespace VellaTra.Rawether.Drivers
{
    public abstract class DriverObject
    {
        private readonly AdapterCollection m_oAdapters = new AdapterCollection();

        public bool HasAdapters
        {
            get { return m_oAdapters.Count > 0; }
        }

        public string Description
        {
            get { return "Rawether NDIS protocol driver (not present on this host)"; }
        }

        public string Version
        {
            get { return "0.0"; }
        }

        public AdapterCollection GetAdapterCollection()
        {
            return m_oAdapters;
        }

        public AdapterObject OpenAdapter(BindingName oBindingName)
        {
            throw new OpenAdapterFailedException("Cannot open " + oBindingName.DeviceName + ": " + Description);
        }
    }

    public class PcaMprProtDriver : DriverObject
    {
        public PcaMprProtDriver()
        {
            throw new DriverNotPresent(Description);
        }
    }
}

namespace VellaTra.Rawether.Adapters
{
    /// <summary>
    /// The bindings (BindingName) of the driver's adapters.
    /// </summary>
    public class AdapterCollection : IEnumerable
    {
        private readonly ArrayList m_aoBindings = new ArrayList();

        public int Count
        {
            get { return m_aoBindings.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_aoBindings.GetEnumerator();
        }
    }

    public class AdapterObject
    {
        private const uint NDIS_STATUS_ADAPTER_NOT_OPEN = 0xC0010012;

        public string DeviceName = "";

        public uint QueryInformation(Oid eOid, object oResult)
        {
            return NDIS_STATUS_ADAPTER_NOT_OPEN;
        }

        public uint QueryInformation(NDIS_802_11_SUPPORTED_RATES oRates)
        {
            return NDIS_STATUS_ADAPTER_NOT_OPEN;
        }

        public void CloseAdapter()
        {
        }
    }
}

namespace VellaTra.Ndis
{
    public enum Oid : uint
    {
        OID_802_3_PERMANENT_ADDRESS = 0x01010101,
        OID_802_3_CURRENT_ADDRESS = 0x01010102
    }

    public class NDIS_802_3_ADDRESS
    {
        public byte[] Address = new byte[6];

        public override string ToString()
        {
            return BitConverter.ToString(Address);
        }
    }

    public class NDIS_802_11_SUPPORTED_RATES
    {
        /// <summary>
        /// Rates in units of 500 kbit/s, high bit marking a basic rate; 0 ends the list.
        /// </summary>
        public byte[] Rates = new byte[16];

        public override string ToString()
        {
            System.Text.StringBuilder sbText = new System.Text.StringBuilder();
            foreach (byte bRate in Rates)
            {
                if (0 != bRate)
                {
                    sbText.Append(sbText.Length > 0 ? " " : "");
                    sbText.Append(((bRate & 0x7F) / 2.0).ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            return sbText.ToString();
        }
    }
}
