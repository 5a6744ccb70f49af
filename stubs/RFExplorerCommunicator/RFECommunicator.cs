// Stand-in for the RF Explorer analyser's communicator library (RFExplorerCommunicator), a
// device. Plain: it looks for the analyser's CP210x USB serial port as the real library does
// and, when one is found, opens and closes it and hands on what it receives; it does not speak
// the analyser's protocol, so it sends no command and never reports a configuration, a model
// or a sweep. With no CP210x port here it reports no device and the program takes its own
// demo path.
// Written from the callers in 001_SoldaDor, 005_DevicesNAN and 013_SoldaDor only.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace RFExplorerCommunicator
{
    public class RFECommunicator
    {
        /// <summary>
        /// Model codes as GetMainBoardModel, GetExpansionBoardModel and GetActiveModel return
        /// them (the callers compare the active model with 6 and 10).
        /// </summary>
        public enum eModel
        {
            MODEL_WSUB1G = 3,
            MODEL_2400 = 4,
            MODEL_WSUB3G = 5,
            MODEL_6G = 6,
            MODEL_WSUB1G_PLUS = 10,
            MODEL_2400_PLUS = 12,
            MODEL_4G_PLUS = 13,
            MODEL_6G_PLUS = 14,
            MODEL_2G4_PLUS = 15,
            MODEL_2G7_PLUS = 16,
            MODEL_24G = 20,
            MODEL_INVALID = 0xFF
        }

        public enum Model
        {
            RF_433M = 0,
            RF_868M = 1,
            RF_915M = 2,
            RF_WSUB1G = 3,
            RF_2_4G = 4,
            RF_WSUB3G = 5,
            RF_6G = 6,
            RF_WSUB1G_PLUS = 10,
            RF_AUDIOPRO = 11,
            RF_2400_PLUS = 12,
            RF_4G_PLUS = 13,
            RF_6G_PLUS = 14,
            RF_NONE = 0xFF
        }

        public enum ProcessResult
        {
            PROCESSING,
            ErrorUnknown,
            DATA,
            COMMAND_ECHO,
            COMMAND_RESPONSE,
            INFO,
            ERROR,
            RECEIVED_CONFIGDATA
        }

        /// <summary>
        /// The program's own default sweep size, kept until a configuration is received.
        /// </summary>
        private const int c_iDefaultFreqSpectrumSteps = 112;

        public static int Counter_ProcessedSweeps = 0;
        public static int RequiredProcessedSweeps = 1;
        public static int TrueMainBoardModel = (int)Model.RF_NONE;

        public event EventHandler PortClosedEvent;
        public event EventHandler ReportInfoAddedEvent;
        public event EventHandler ReceivedConfigurationDataEvent;
        public event EventHandler UpdateDataEvent;

        private SerialPort m_oSerialPort = null;
        private string[] m_astrValidCP2101Ports = null;
        private readonly StringBuilder m_sbReceivedString = new StringBuilder();
        private readonly RFESweepDataCollection m_oSweepData = new RFESweepDataCollection();

        public RFECommunicator(bool bIsAnalyzer, bool bIsGenerator)
        {
        }

        /// <summary>
        /// The CP210x ports found by the last GetConnectedPorts; null when none.
        /// </summary>
        public string[] ValidCP2101Ports
        {
            get { return m_astrValidCP2101Ports; }
        }

        public bool PortConnected
        {
            get { return (null != m_oSerialPort) && m_oSerialPort.IsOpen; }
        }

        public int FreqSpectrumSteps
        {
            get { return c_iDefaultFreqSpectrumSteps; }
        }

        public RFESweepDataCollection SweepData
        {
            get { return m_oSweepData; }
        }

        /// <summary>
        /// Lists the serial ports driven by the kernel's cp210x driver (the Silicon Labs USB to
        /// UART bridge of the analyser). Returns false when there is none.
        /// </summary>
        public bool GetConnectedPorts()
        {
            const string c_strCP210xDriver = "/sys/bus/usb-serial/drivers/cp210x";
            List<string> aoPorts = new List<string>();

            try
            {
                foreach (string strPort in SerialPort.GetPortNames())
                {
                    if (Directory.Exists(Path.Combine(c_strCP210xDriver, Path.GetFileName(strPort))))
                    {
                        aoPorts.Add(strPort);
                    }
                }
            }
            catch (Exception ex)
            {
                ReportInfo("Serial port list failed: " + ex.Message);
            }

            m_astrValidCP2101Ports = (aoPorts.Count > 0) ? aoPorts.ToArray() : null;
            if (null == m_astrValidCP2101Ports)
            {
                ReportInfo("No CP210x serial port found");
                return false;
            }
            return true;
        }

        public void ConnectPort(string strPortName, int iBaudRate, bool bUnused1, bool bUnused2)
        {
            ClosePort(false);
            try
            {
                m_oSerialPort = new SerialPort(strPortName, iBaudRate, Parity.None, 8, StopBits.One);
                m_oSerialPort.Open();
                ReportInfo("Connected: " + strPortName + ", " + iBaudRate + " bps");
            }
            catch (Exception ex)
            {
                m_oSerialPort = null;
                ReportInfo("Connection to " + strPortName + " failed: " + ex.Message);
            }
        }

        public void ClosePort(bool bRaiseEvent)
        {
            if (null == m_oSerialPort)
            {
                return;
            }
            try
            {
                m_oSerialPort.Close();
            }
            catch (Exception ex)
            {
                ReportInfo("Port close failed: " + ex.Message);
            }
            m_oSerialPort = null;
            if (bRaiseEvent && null != PortClosedEvent)
            {
                PortClosedEvent(this, EventArgs.Empty);
            }
        }

        public void Close()
        {
            ClosePort(true);
        }

        /// <summary>
        /// The analyser's protocol is not spoken here: commands are not sent.
        /// </summary>
        public void SendCommand(string strCommand)
        {
        }

        public void SendCommand_RequestConfigData()
        {
        }

        public void ClearReceivedStringQueue()
        {
            m_sbReceivedString.Length = 0;
            if (PortConnected)
            {
                m_oSerialPort.DiscardInBuffer();
            }
        }

        /// <summary>
        /// Collects what the port has received into strReceived. The analyser's answers are not
        /// decoded, so no sweep is counted: returns Counter_ProcessedSweeps.
        /// </summary>
        public int ProcessReceivedString(bool bProcessAllEvents, ref string strReceived, ref ProcessResult eResult,
            bool bUnused, int iCompletedSubscans, int iRequiredSubscans)
        {
            if (PortConnected && m_oSerialPort.BytesToRead > 0)
            {
                m_sbReceivedString.Append(m_oSerialPort.ReadExisting());
            }
            strReceived = m_sbReceivedString.ToString();
            eResult = ProcessResult.PROCESSING;
            return Counter_ProcessedSweeps;
        }

        public int GetMainBoardModel()
        {
            return (int)Model.RF_NONE;
        }

        public int GetExpansionBoardModel()
        {
            return (int)Model.RF_NONE;
        }

        public int GetActiveModel()
        {
            return (int)Model.RF_NONE;
        }

        public double GetMinFreq_MHZ()
        {
            return 0.0;
        }

        public double GetMaxFreq_MHZ()
        {
            return 0.0;
        }

        public double GetMinSpan_MHZ()
        {
            return 0.0;
        }

        public double GetMaxSpan_MHZ()
        {
            return 0.0;
        }

        public string GetFirmwareVersion()
        {
            return "";
        }

        public string GetCertifiedFirmwareVersion()
        {
            return "";
        }

        public bool IsSpectrumAnalyzerMode()
        {
            return false;
        }

        private void ReportInfo(string strLine)
        {
            if (null != ReportInfoAddedEvent)
            {
                ReportInfoAddedEvent(this, new EventReportInfo(strLine));
            }
        }
    }

    public class EventReportInfo : EventArgs
    {
        private readonly string m_strData;

        public EventReportInfo(string strData)
        {
            m_strData = strData;
        }

        public string Data
        {
            get { return m_strData; }
        }
    }

    /// <summary>
    /// One sweep: TotalSteps amplitudes (dBm) from StartFrequencyMHZ, StepFrequencyMHZ apart.
    /// </summary>
    public class RFESweepData
    {
        public float[] m_arrAmplitude;
        private readonly double m_dStartFrequencyMHZ;
        private readonly double m_dStepFrequencyMHZ;
        private readonly int m_iTotalSteps;

        public RFESweepData(double dStartFrequencyMHZ, double dEndFrequencyMHZ, ushort nTotalSteps)
        {
            m_dStartFrequencyMHZ = dStartFrequencyMHZ;
            m_iTotalSteps = nTotalSteps;
            m_dStepFrequencyMHZ = (nTotalSteps > 0) ? (dEndFrequencyMHZ - dStartFrequencyMHZ) / nTotalSteps : 0.0;
            m_arrAmplitude = new float[nTotalSteps];
        }

        public double StartFrequencyMHZ
        {
            get { return m_dStartFrequencyMHZ; }
        }

        public double StepFrequencyMHZ
        {
            get { return m_dStepFrequencyMHZ; }
        }

        public int TotalSteps
        {
            get { return m_iTotalSteps; }
        }
    }

    /// <summary>
    /// The sweeps received since the last CleanAll.
    /// </summary>
    public class RFESweepDataCollection
    {
        private readonly List<RFESweepData> m_aoSweeps = new List<RFESweepData>();

        public int Count
        {
            get { return m_aoSweeps.Count; }
        }

        public RFESweepData GetData(int iIndex)
        {
            return m_aoSweeps[iIndex];
        }

        /// <summary>
        /// The sweeps are not decoded here, so none is ever received and there is no max hold.
        /// </summary>
        public RFESweepData MaxHoldData
        {
            get { return null; }
        }

        public void CleanAll()
        {
            m_aoSweeps.Clear();
        }
    }
}
