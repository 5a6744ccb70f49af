namespace CalvaTro
{
    /// <summary>
    /// The text the BSSID and BLE lists keep in their IsChecked / IsSelected / IsActive columns.
    /// </summary>
    public static class CONST_YES_OR_NO
    {
        public const string YES = "YES";
        public const string NO = "NO";
    }
}
