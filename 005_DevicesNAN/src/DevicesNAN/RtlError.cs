using System;
using System.Collections.Generic;

namespace DevicesNAN
{
    public enum RtlError
    {
        /// <summary>
        /// Zero means success; failure codes start at 101.
        /// </summary>
        NO_ERRORS = 0,

        DEVICE_NOT_AVAILABLE = 101, /* Engine is not available... */
        DEVICE_CAN_NOT_BE_ACCESSED, /* Device is not available for access --> open fails... */
        SCANNING_FAILED, /* Hey it's still running but something is wrong somewhere...*/

        /// <summary>
        /// Kept last so it can be used as the upper bound of the error codes.
        /// </summary>
        UNKNOWN, /* This should always be the last value in this Enum List */
    };
}
