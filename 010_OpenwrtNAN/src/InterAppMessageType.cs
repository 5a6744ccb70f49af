namespace OpenwrtNAN
{
    /// <summary>
    /// Message types carried in COPYDATASTRUCT.dwData between the GUI and the other programs of
    /// the WifiBuilder link (WmCopyData.SendMessage).
    /// </summary>
    public enum InterAppMessageType
    {
        GUI_NANTX_SETPARAMS = 1
    }
}
