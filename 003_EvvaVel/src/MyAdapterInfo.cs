namespace EvvaVel
{
    /// <summary>
    /// What IfxW32N55's adapter enumerations learn about one network adapter; the lists they fill
    /// hold one of these per adapter.
    /// </summary>
    public class MyAdapterInfo
    {
        public string FriendlyName = "";
        public string NdisName = "";
        public string ServiceName = "";
        public string CurrentMacAddress = "";
        public string PermanentMacAddress = "";
        public string SupportedRates = "";
        public string OpenResult = "";          // "SUCCESSFUL" once the adapter could be opened
    }
}
