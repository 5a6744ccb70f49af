using System;
using System.Collections.Generic;

namespace DevicesNAN
{
    public enum ShutdownType
    {
        /// <summary>
        /// Values start at 101 so they can be distinguished from zero and from small codes.
        /// </summary>
        NOT_CONNECTED_100 = 101,
        NOT_CONNECTED_200,
        NOT_CONNECTED_300,
        NOT_CONNECTED_400,
        NOT_CONNECTED_500,
        SCAN_DELAY,
        CRITICAL_ERROR,

        #region Terminating Tasks...
        /// <summary>
        /// Kept last so it can be used as the upper bound of the list.
        /// </summary>
        UNKNOWN, /* This should always be the last value in this Enum List */
        #endregion
        // Names used by callers for members not listed above; numbered after the last existing value.
        INTERNAL_ERROR = 109,
    };
}
