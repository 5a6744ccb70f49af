using System;

namespace DevicesNAN
{
    /// <summary>
    /// What IpcDevices.ActivateDaq(int) is asked to do with the device: lock it for a scan or
    /// release it.
    /// </summary>
    public static class StateChangeRequest
    {
        public const int DEVICE_UNLOCKED = 0;
        public const int DEVICE_LOCK = 1;
    }
}
